/*
 * Draws the map overlay as a GUI texture whose size and offset are chosen once at start from the
 * screen width or device generation. Its visibility follows the static Map_script.showMap and is
 * forced off while Flir_script.inThird is false. Holding a touch still on the overlay clears
 * showMap, which Map_Icon can set again.
 */
using UnityEngine;

[System.Serializable]
public class Map_overlay : MonoBehaviour {
    public Texture2D mapOverlay;

    // Use this for initialization
    public virtual void Start() {
        // Each branch sets x and y to about minus half the width and height, which centres the
        // overlay on its transform position. For a width of 1024 the rectangle spans -257 to 255
        // across and -193 to 192 down, and branches are tried in the same order as in Map_Icon.
        Rect inset = guiTexture.pixelInset;
        // Ipad 2048 x 1536 (retina)
        if ((Screen.width > 2000) || (iPhoneSettings.generation == iPhoneGeneration.iPad3Gen)
            || (iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)) {

            // A width of 2732 also passes the test above, so it is singled out here, and every
            // other width over 2000 gets the 1024 by 770 rectangle.
            if (Screen.width == 2732) {
                float pos_x = -693.9f;
                inset.x = pos_x;
                float pos_y = -521.1f;
                inset.y = pos_y;
                float width = 1382.4f;
                inset.width = width;
                float height = 1039.5f;
                inset.height = height;
            }
            else {
                int pos_x = -514;
                inset.x = pos_x;
                int pos_y = -386;
                inset.y = pos_y;
                int width = 1024;
                inset.width = width;
                int height = 770;
                inset.height = height;
            }
        }
        // iPhone 6 Plus x 1920
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus)
            || (Screen.width == 1920)) {
            float pos_x = -481.65f;
            inset.x = pos_x;
            float pos_y = -270.4f;
            inset.y = pos_y;
            float width = 963.3f;
            inset.width = width;
            float height = 540.8f;
            inset.height = height;
        }
        // iPhone 6 x 1334
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone6)
            || (Screen.width == 1334)) {
            float pos_x = -333.45f;
            inset.x = pos_x;
            float pos_y = -187.2f;
            inset.y = pos_y;
            float width = 666.9f;
            inset.width = width;
            float height = 374.4f;
            inset.height = height;
        }
        // Mini Ipad 1024 x 768 (non retina)
        else if ((Screen.width == 1024) || (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen)
            || (iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)) {
            int pos_x = -257;
            inset.x = pos_x;
            int pos_y = -193;
            inset.y = pos_y;
            int width = 512;
            inset.width = width;
            int height = 385;
            inset.height = height;
        }
        // iPhone 5 1136 x 640
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone5)
            || (Screen.width == 1136)) {
            int pos_x = -285;
            inset.x = pos_x;
            int pos_y = -160;
            inset.y = pos_y;
            int width = 570;
            inset.width = width;
            int height = 320;
            inset.height = height;
        }
        // iPhone 4 / iPod touch  960 x 640
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone4)
            || (iPhoneSettings.generation == iPhoneGeneration.iPhone4S)
            || (iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen)
            || (iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen)
            || (Screen.width == 960)) {
            int pos_x = -240;
            inset.x = pos_x;
            int pos_y = -160;
            inset.y = pos_y;
            int width = 480;
            inset.width = width;
            int height = 320;
            inset.height = height;
        }
        // A screen that matches no branch keeps the inset set in the scene.
        guiTexture.pixelInset = inset;
    }
    /// <summary>
    /// Awake runs before Start, so the texture is in place before the inset is sized.
    /// </summary>
    public virtual void Awake() {
        useGUILayout = false;
        guiTexture.texture = mapOverlay;
    }
    // Update is called once per frame
    public virtual void Update() {
        if (!Flir_script.inThird) {
            guiTexture.enabled = false;
            return;
        }
        else {
            // Visibility is set before the touch loop, so closing the map below hides the overlay
            // on the next frame.
            if (Map_script.showMap == false) {
                guiTexture.enabled = false;
            }
            else { guiTexture.enabled = true; }
            // Multi-touch movements...
            foreach (Touch touch in Input.touches) {
                // Turning off based on the map hit
                if ((touch.phase == TouchPhase.Stationary) && guiTexture.HitTest(touch.position)) {
                    // Only a touch in the Stationary phase counts, so a finger must rest on the
                    // overlay. A quick tap that begins and ends with no stationary frame does not
                    // close it.
                    Map_script.showMap = false;
                }
            }
        }
    }
}
