/*
 * While both the cockpit and pilot-change flags are set, each frame moves the camera either to the
 * gun camera point or to the stored home position, chosen by clicked. Each move starts a coroutine
 * that sets clicked 0.1 seconds later. The target therefore follows the last value those
 * coroutines wrote.
 */
using UnityEngine;
using System.Collections;

public class Apache_cockpitCam : MonoBehaviour
{
    public bool clicked;
    public GameObject origPosition;
    public float speed = 0.5f;
    public GameObject gun_cam_point;


    // Use this for initialization
    void Awake()
    {

        // origPosition becomes the home point the camera returns to when clicked is true.
        origPosition.transform.position = this.gameObject.transform.position;

        this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, origPosition.transform.position, Time.deltaTime * speed);

    }



    // Update is called once per frame
    void Update()
    {

        if (Flir_script.inCockpit && GUI_pilot_change.click)
        {
            if (!clicked)
            {
                transform.position = gun_cam_point.transform.position;
                StartCoroutine(goForward());
            }
            else
            {
                transform.position = origPosition.transform.position;
                StartCoroutine(goBackward());
            }
        }
    }
    /// <summary>
    /// Sets clicked after a 0.1 second delay, so the next check sends the camera back home.
    /// </summary>
    IEnumerator goForward()
    {
        yield return new WaitForSeconds(0.1f);
        clicked = true;
        yield return null;
    }
    IEnumerator goBackward()
    {
        yield return new WaitForSeconds(0.1f);
        clicked = false;
        yield return null;
    }
}
