/*
 * Rolls the left aileron about its local z axis. In plane mode it follows sideways tilt around
 * zero. Inside the 0.3 to 0.4 rotor-angle band it follows tilt around a 25 degree offset.
 * Otherwise it eases to heli_rot.
 */
using UnityEngine;

public class Ailron_left : MonoBehaviour
{
    public float senZ = 20f;
    public float senX = 15f;
    public float valZ;
    public float valX;
    public float smoothTime = 0.1f;
    private float rychlost;
    private float default_rot;
    public float heli_rot = 40;

    void Start()
    {

        default_rot = transform.localEulerAngles.z;
    }

    void Update()
    {
        if (helicopter_script.v22_plane_mode)
        {
            // For example, tilt x 0.5 with senZ 20 targets 10 degrees, and smoothTime 0.1 moves a
            // tenth of the remaining gap each frame.
            valZ = helicopter_script.accelerator.x * senZ;
            float znew = Mathf.LerpAngle(transform.localEulerAngles.z, valZ, smoothTime);

            Vector3 tmp = transform.localEulerAngles;

            tmp.z = znew;

            transform.localEulerAngles = tmp;
        }
        else
        {
            // Both bounds are exclusive, so angle values of exactly 0.3 or 0.4 fall through to
            // heli_rot.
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
