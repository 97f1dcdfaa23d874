/*
 * Shows a map button as a GUI texture that is sized at start to the screen and hidden while
 * Flir_script.inThird is false. Tapping it toggles the static Map_script.showMap, which Map_script
 * and Map_overlay read, and sets GUI_map_note.showGUI.
 */
using UnityEngine;

[System.Serializable]
public class Map_Icon : MonoBehaviour {
    public Texture2D mapIcon;
    public virtual void Awake() {
        useGUILayout = false;
        guiTexture.texture = mapIcon;

    }
    public virtual void Start() {
        // Branches are tested in order and the first match wins, so any width above 2000 gets 100
        // by 100 even if a later test would also match. A screen that matches none keeps the inset
        // set in the scene.
        Rect inset = guiTexture.pixelInset;
        // Ipad 2048 x 1536 (retina)
        if ((Screen.width > 2000) || (iPhoneSettings.generation == iPhoneGeneration.iPad3Gen)
            || (iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)) {
            inset.width = 100;
            inset.height = 100;
        }

        // iPhone 6 Plus x 1920
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus)
            || (Screen.width == 1920)) {

            // Only this branch also moves the icon, setting its transform y to 0.78 while x and z
            // stay unchanged.
            Vector3 transformPos = transform.position;
            transformPos.y = .78f;
            transform.position = transformPos;

            inset.width = 100;
            inset.height = 100;
        }
        // iPhone 6 x 1334
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone6)
            || (Screen.width == 1334)) {
            inset.width = 58.5f;
            inset.height = 58.5f;
        }
        // Mini Ipad 1024 x 768 (non retina)
        else if ((Screen.width == 1024) || (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen)
            || (iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)) {
            inset.width = 50;
            inset.height = 50;
        }
        // iPhone 5 1136 x 640
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone5)
            || (Screen.width == 1136)) {
            inset.width = 50;
            inset.height = 50;
        }
        // iPhone 4 / iPod touch  960 x 640
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone4)
            || (iPhoneSettings.generation == iPhoneGeneration.iPhone4S)
            || (iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen)
            || (iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen)
            || (Screen.width == 960)) {
            inset.width = 50;
            inset.height = 50;
        }
        guiTexture.pixelInset = inset;
    }

    // Update is called once per frame
    public virtual void Update() {

        // Returning here means taps are ignored while the icon is hidden.
        if (!Flir_script.inThird) {
            guiTexture.enabled = false;
            return;
        }
        else { guiTexture.enabled = true; }
        // This will determine if the touch position is within the coordinates of the GUI Texture
        if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
            // HitTest checks the pointer against the texture's screen rectangle, so a press
            // elsewhere leaves the map as it was.
            GUI_map_note.showGUI = true;
            if (Map_script.showMap == false) {
                Map_script.showMap = true;
            }
            else {
                Map_script.showMap = false;
            }
        }
    }
}
