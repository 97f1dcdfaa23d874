/*
 * Turns the surface about its local z axis, from its rest angle, to follow the y component of the
 * device tilt.
 */
using UnityEngine;

public class Aileron_climb : MonoBehaviour
{
    public float senZ = 20f;
    public float senX = 50f;
    public float valZ;
    public float valX;
    public float smoothTime = 0.1f;
    private float rychlost;
    private float default_rot;
    public float heli_rot;

    void Start()
    {

        default_rot = transform.localEulerAngles.z;

    }

    void Update()
    {

        valX = helicopter_script.accelerator.y * senX;



        // For example, tilt y 0.2 with senX 50 aims at 10 degrees past the rest angle, and
        // smoothTime 0.1 closes a tenth of the gap each frame.
        float znew = Mathf.LerpAngle(transform.localEulerAngles.z, default_rot + valX, smoothTime);

        Vector3 tmp = transform.localEulerAngles;

        tmp.z = znew;

        transform.localEulerAngles = tmp;


    }

}
