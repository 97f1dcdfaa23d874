/*
 * Spins the object by setting its local angles to speed times elapsed game time.
 */
using UnityEngine;

public class SimpleRotate : MonoBehaviour
{
    public Vector3 speed = new Vector3(20.0f, 15.0f, 5.0f);


    // Update is called once per frame
    void Update()
    {

        transform.localEulerAngles = speed * Time.time;

    }
}
