/*
 * Keeps this spawn point 2.05 units below the helicopter and 5.05 units further along world x, and
 * gives it the rotation of the object named Flir_camera. Awake places it once, and Update repeats
 * the placement and copies the camera's rotation every frame.
 */
using UnityEngine;

public class Apache_spawnPoint_rotation_gun : MonoBehaviour
{
    private GameObject FlirCam;
    [System.NonSerialized]
    public static bool gunFired;
    public GameObject origPosition;
    public GameObject helicopter;
    public float speed = 0.5f;
    public Transform end;
    // Use this for initialization

    void Start()
    {

        // Found in Start, which runs after Awake, so the rotation is first copied in Update.
        FlirCam = GameObject.Find("Flir_camera");

    }

    void Awake()
    {
        origPosition.transform.position = helicopter.transform.position;

        this.gameObject.transform.position = Vector3.Lerp(helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);

        var ynew = helicopter.transform.position.y - 2.05f;

        Vector3 tmp = transform.position;

        tmp.y = ynew;

        transform.position = tmp;

        var xnew = helicopter.transform.position.x + 5.05f;

        Vector3 tmp2 = transform.position;

        tmp2.x = xnew;

        transform.position = tmp2;
    }
    void Update()
    {

        origPosition.transform.position = helicopter.transform.position;

        this.gameObject.transform.position = Vector3.Lerp(helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);

        // For example, a helicopter at (10, 50, 0) places the point at (15.05, 47.95, 0); z
        // follows the helicopter because the Lerp runs between two equal points.
        var ynew = helicopter.transform.position.y - 2.05f;

        Vector3 tmp = transform.position;

        tmp.y = ynew;

        transform.position = tmp;

        var xnew = helicopter.transform.position.x + 5.05f;

        Vector3 tmp2 = transform.position;

        tmp2.x = xnew;

        transform.position = tmp2;


        transform.rotation = FlirCam.transform.rotation;

    }


}
