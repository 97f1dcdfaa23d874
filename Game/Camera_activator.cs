/*
 * Each frame, enables the camera objects that match the view flags in Flir_script. Third-person
 * enables mainCamera_sky, cockpit enables both cockpit objects, and FLIR disables all three.
 */
using UnityEngine;

[System.Serializable]
public class Camera_activator : MonoBehaviour
{
    public GameObject mainCamera_sky;
    public GameObject cockpitCamera_sky;
    public GameObject cockpitCamera_sky_GUI;

    // Update is called once per frame
    public void Update()
    {
        if (Flir_script.inThird)
        {
            mainCamera_sky.active = true;
            cockpitCamera_sky.active = false;
            cockpitCamera_sky_GUI.active = false;
        }
        if (Flir_script.inCockpit)
        {
            cockpitCamera_sky.active = true;
            cockpitCamera_sky_GUI.active = true;
            mainCamera_sky.active = false;
        }
        // The checks run in order, so when several flags are true the later one wins and FLIR
        // overrides the rest.
        if (Flir_script.inFlir)
        {
            cockpitCamera_sky.active = false;
            mainCamera_sky.active = false;
            cockpitCamera_sky_GUI.active = false;
        }


    }
}
