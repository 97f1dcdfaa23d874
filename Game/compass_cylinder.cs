/*
 * Turns a compass cylinder to follow the yaw of whichever camera is active, cockpit or FLIR, and
 * styles it for that view: the HUD texture tinted green in the cockpit, the FLIR texture in white
 * under FLIR. In any other view, or after a crash, the compass camera and renderer are switched
 * off. The cameras are found by name in Start, so they must exist by then.
 */
using UnityEngine;

[System.Serializable]
public class compass_cylinder : MonoBehaviour
{
    public GameObject mainCamera;
    public GameObject flirCamera;
    public float normRot;
    public Texture hudTex, flirTex;

    public GameObject compassCam;
  
    public virtual void Start()
    {
        mainCamera = GameObject.Find("Cockpit_camera");
        flirCamera = GameObject.Find("Flir_camera");
        compassCam = GameObject.Find("Camera_compass");
    }

    public virtual void Update()
    {
        if(Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter)
        {
            normRot = Mathf.Abs(mainCamera.transform.eulerAngles.y);

            if (!(normRot <= 360))
                normRot = normRot % 360;

            // Offsets the heading by 180 so the cylinder turns the opposite way; for example, a
            // heading of 90 sets y to -90.
            float skok = normRot - 180;
            Vector3 angles = transform.eulerAngles;
            angles.y = skok;
            transform.eulerAngles = angles;

            compassCam.active = true;

            renderer.enabled = true;
            renderer.material.mainTexture = hudTex;
            renderer.material.color = Color.green;
        }
        else if(Flir_script.inFlir == true && !helicopter_script.crashedHelicopter)
        {
            normRot = Mathf.Abs(flirCamera.transform.eulerAngles.y);
            
            if (!(normRot <= 360))
                normRot = normRot % 360;

            float skok = normRot - 180;
            Vector3 angles = transform.eulerAngles;
            angles.y = skok;
            transform.eulerAngles = angles;

            compassCam.active = true;

            renderer.enabled = true;
            renderer.material.mainTexture = flirTex;
            renderer.material.color = Color.white;
        }
        else
        {          
            compassCam.active = false;
            renderer.enabled = false;
         }

    }

}
