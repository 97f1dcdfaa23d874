/*
 * Rolls the right aileron about its local z axis using negated sideways tilt. It follows the tilt
 * around zero in plane mode and around a 25 degree offset inside the 0.3 to 0.4 rotor-angle band.
 * Otherwise it eases to heli_rot.
 */
using UnityEngine;


public class Ailron_right : MonoBehaviour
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
            // Negating the tilt mirrors the left aileron. For example, tilt x 0.5 with senZ 20
            // targets -10 degrees, which LerpAngle reaches the short way from a read-back angle of
            // 350.
            valZ = -helicopter_script.accelerator.x * senZ;
            float znew = Mathf.LerpAngle(transform.localEulerAngles.z, valZ, smoothTime);

            Vector3 tmp = transform.localEulerAngles;

            tmp.z = znew;

            transform.localEulerAngles = tmp;


        }
        else
        {
            // Both bounds are exclusive, so exactly 0.3 or 0.4 eases to heli_rot instead.
            if ((Rotor_angle.angle_value > 0.3f) && (Rotor_angle.angle_value < 0.4f))
            {
                valZ = -helicopter_script.accelerator.x * senZ;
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
