/*
 * Owns the static showMap flag and switches the two map cameras. Awake finds them by name, hides
 * minimap and clears showMap. Update shows minimap only while showMap is set,
 * Pause_script.pauseValue is false and Flir_script.inThird is true.
 */
using UnityEngine;

[System.Serializable]
public class Map_script : MonoBehaviour {
    public GameObject camera_map;
    public GameObject camera_map_MFD;

    public static bool showMap;
    public virtual void Awake() {
        camera_map = GameObject.Find("minimap");
        camera_map_MFD = GameObject.Find("minimapMFD");
        camera_map.active = false;
        showMap = false;
    }
    // Update is called once per frame
    public virtual void Update() {
        // The bool cast is Unity's existence test, so a missing minimapMFD object is skipped.
        if ((bool)camera_map_MFD) {
            if (!Flir_script.inThird) { camera_map_MFD.active = true; }
            else { camera_map_MFD.active = true; }
        }
        if (showMap && !Pause_script.pauseValue && Flir_script.inThird) {
            camera_map.active = true;
        }
        else { camera_map.active = false; }
    }
}
