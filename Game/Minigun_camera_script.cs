/*
 * Keeps this camera object on the helicopter every frame, and first moves the origPosition marker
 * onto the helicopter. Both origPosition and helicopter must be assigned, because Awake and Update
 * read their transforms straight away.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Minigun_camera_script : MonoBehaviour
{
    static public bool gunFired = false;
    public GameObject origPosition;
    public GameObject helicopter;
    public float speed = 0.5f;
    public Transform end;
    bool uh60 = false;




    /// <summary>
    /// Places the camera before the first frame is drawn, using the same steps that Update repeats.
    /// </summary>
    public virtual void Awake()
    {
        if (PlayerPrefs.GetString("vehicle") == "uh60")
        {
            uh60 = true;
        }
        origPosition.transform.position = helicopter.transform.position;


        // origPosition was just moved onto the helicopter, so both ends of the Lerp are the same
        // point and the result is the helicopter's position. The next three lines then copy its y,
        // x and z again.
        gameObject.transform.position = Vector3.Lerp(helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);
        transform.position = new Vector3(transform.position.x, helicopter.transform.position.y, transform.position.z);
        transform.position = new Vector3(helicopter.transform.position.x, transform.position.y, transform.position.z);
        transform.position = new Vector3(transform.position.x, transform.position.y, helicopter.transform.position.z);
    }

    public virtual void Update()
    {
        // Runs every frame, so the camera tracks the helicopter's position with no lag. Its
        // rotation is never changed here.
        origPosition.transform.position = helicopter.transform.position;




        gameObject.transform.position = Vector3.Lerp(helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);
        transform.position = new Vector3(transform.position.x, helicopter.transform.position.y, transform.position.z);
        transform.position = new Vector3(helicopter.transform.position.x, transform.position.y, transform.position.z);
        transform.position = new Vector3(transform.position.x, transform.position.y, helicopter.transform.position.z);
    }

}
