using UnityEngine;

[System.Serializable]
public class Map_Icon : MonoBehaviour {
    public Texture2D mapIcon;
    public virtual void Awake() {
        useGUILayout = false;
        guiTexture.texture = mapIcon;

    }
    public virtual void Start() {
        Rect inset = guiTexture.pixelInset;
        // Ipad 2048 x 1536 (retina)
        if ((Screen.width > 2000) || (iPhoneSettings.generation == iPhoneGeneration.iPad3Gen)
            || (iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)) {
            int width = 100;
            inset.width = width;
            int height = 100;
            inset.height = height;
        }

        // iPhone 6 Plus x 1920
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus)
            || (Screen.width == 1920)) {
            float yPos = .78f;

            Vector3 transformPos = transform.position;
            transformPos.y = yPos;
            transform.position = transformPos;

            int width = 100;
            inset.width = width;
            int height = 100;
            inset.height = height;
        }
        // iPhone 6 x 1334
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone6)
            || (Screen.width == 1334)) {
            float width = 58.5f;
            inset.width = width;
            float height = 58.5f;
            inset.height = height;
        }
        // Mini Ipad 1024 x 768 (non retina)
        else if ((Screen.width == 1024) || (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen)
            || (iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)) {
            int width = 50;
            inset.width = width;
            int height = 50;
            inset.height = height;
        }
        // iPhone 5 1136 x 640
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone5)
            || (Screen.width == 1136)) {
            int width = 50;
            inset.width = width;
            int height = 50;
            inset.height = height;
        }
        // iPhone 4 / iPod touch  960 x 640
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone4)
            || (iPhoneSettings.generation == iPhoneGeneration.iPhone4S)
            || (iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen)
            || (iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen)
            || (Screen.width == 960)) {
            int width = 50;
            inset.width = width;
            int height = 50;
            inset.height = height;
        }
        guiTexture.pixelInset = inset;
    }

    // Update is called once per frame
    public virtual void Update() {

        if (!Flir_script.inThird) {
            guiTexture.enabled = false;
            return;
        }
        else { guiTexture.enabled = true; }
        // This will determine if the touch position is within the coordinates of the GUI Texture
        if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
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
