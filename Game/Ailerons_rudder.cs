/*
 * Yaws the surface toward +15 degrees while the negative tail-rotor button reports touched, and
 * toward -15 while the other button does. Otherwise it eases back to the y angle it had at start.
 * The negative button is checked first, so if both report touched, the surface heads to +15.
 */
using UnityEngine;


public class Ailerons_rudder : MonoBehaviour
{
    public float senX = 50f;
    public float valX;
    public float smoothTime = 0.1f;
    private float rychlost;
    private float default_rot;
    public float heli_rot;

    void Start()
    {

        // The rest angle that the surface returns to once neither button is touched.
        default_rot = transform.localEulerAngles.y;

    }

    void Update()
    {
        if (GUI_tail_rotor_negative.touched)
        {

            // smoothTime 0.1 closes a tenth of the remaining gap each frame.
            float ynew = Mathf.LerpAngle(transform.localEulerAngles.y, 15, smoothTime);
            Vector3 tmp = transform.localEulerAngles;
            tmp.y = ynew;
            transform.localEulerAngles = tmp;
        }
        else
        {
            if (GUI_tail_rotor.touched)
            {
                float ynew = Mathf.LerpAngle(transform.localEulerAngles.y, -15, smoothTime);
                Vector3 tmp = transform.localEulerAngles;
                tmp.y = ynew;
                transform.localEulerAngles = tmp;
            }
            else
            {
                float ynew = Mathf.LerpAngle(transform.localEulerAngles.y, default_rot, Time.deltaTime * 2);

                Vector3 tmp = transform.localEulerAngles;

                tmp.y = ynew;

                transform.localEulerAngles = tmp;
            }
        }
    }

}
