/*
 * Sets the left flap's z rotation from the flight mode. In plane mode it eases back to its
 * starting angle. Inside the 0.3 to 0.4 rotor-angle band it follows sideways tilt around a 25
 * degree offset. Otherwise it settles at heli_rot.
 */
using UnityEngine;


public class Aileron_flaps_Left : MonoBehaviour
{
    public float smoothTime = 0.1f;
    private float rychlost;
    private float default_rot;
    public float senZ = 20f;
    public float valZ;
    public float heli_rot = 40;

    void Start()
    {

        // Stored before the snap below, so plane mode returns to the authored angle rather than
        // heli_rot.
        default_rot = transform.localEulerAngles.z;


        float znew = heli_rot;

        Vector3 tmp = transform.localEulerAngles;

        tmp.z = znew;

        transform.localEulerAngles = tmp;

    }

    void Update()
    {
        if (helicopter_script.v22_plane_mode)
        {
            float znew = Mathf.LerpAngle(transform.localEulerAngles.z, default_rot, Time.deltaTime * 2);

            Vector3 tmp = transform.localEulerAngles;

            tmp.z = znew;

            transform.localEulerAngles = tmp;
        }
        else
        {
            // Both bounds are exclusive. For example, tilt x 0.5 with senZ 20 targets 10 + 25 = 35
            // degrees.
            if ((Rotor_angle.angle_value > 0.3f) && (Rotor_angle.angle_value < 0.4f))
            {

                valZ = helicopter_script.accelerator.x * senZ;
                float znew = Mathf.LerpAngle(transform.localEulerAngles.z, valZ + 25, smoothTime);

                Vector3 tmp = transform.localEulerAngles;

                tmp.z = znew;

                transform.localEulerAngles = tmp;
            }
            else
            {

                float znew = Mathf.LerpAngle(transform.localEulerAngles.z, heli_rot, Time.deltaTime * 2);

                Vector3 tmp = transform.localEulerAngles;

                tmp.z = znew;

                transform.localEulerAngles = tmp;
            }
        }



    }

}
