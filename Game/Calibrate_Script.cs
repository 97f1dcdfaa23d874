/*
 * Shows a calibrate button as a GUITexture, sized and placed for each device, and reports presses
 * through static flags. Awake assigns the texture, enables it and sets Flir_script.inThird. Start
 * then picks a pixel inset from the screen width or iOS device generation. Each frame, Update
 * hides the button while Flir_script.inFlir is true. On a mouse press inside the button it plays
 * the attached audio and sets showNote and helicopter_script.calibratePressed.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Calibrate_Script : MonoBehaviour
{

    public Texture2D calibrateBtn;
    public AudioClip audioClick;
    public bool myScene = false;
    public bool Nevada1 = false;
    public static bool showNote = false;

    public void Start()
    {
        Rect inset = guiTexture.pixelInset;
        // Branches are tested top to bottom and the first match wins. A width over 2000 or an iPad
        // 3 or 4 therefore takes precedence over every later check, and a screen matching none
        // keeps the inset set in the inspector.
        if ((Screen.width > 2000) || (iPhoneSettings.generation == iPhoneGeneration.iPad3Gen) || (iPhoneSettings.generation == iPhoneGeneration.iPad4Gen))
        {
            // Within the large-screen group, widths of 2732 and 2560 get their own values; every
            // other large screen uses the last block.
            if (Screen.width == 2732)
            {
                // Every branch centres the button horizontally on its anchor, with x equal to
                // minus half the width: here -106.72 for 213.44, or -60 for 120.
                inset.x = -106.72f;
                inset.y = -1040.52f;
                inset.width = 213.44f;
                inset.height = 213.44f;
            }
            else if (Screen.width == 2560)
            {
                inset.x = -80;
                inset.y = -720;
                inset.width = 160;
                inset.height = 160;
            }
            else
            {
                inset.x = -80;
                inset.y = -780;
                inset.width = 160;
                inset.height = 160;
            }
           
        }
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus) || (Screen.width == 1920))
        {
            inset.x = -60;
            inset.y = -540;
            inset.width = 120;
            inset.height = 120;
        }
        else if (Screen.width == 1600)
        {
            inset.x = -50;
            inset.y = -450;
            inset.width = 100;
            inset.height = 100;
        }
        else if (Screen.width == 1280)
        {
            inset.x = -30;
            inset.y = -350;
            inset.width = 60;
            inset.height = 60;
        }
        else if (Screen.width == 1440)
        {
            inset.x = -30;
            inset.y = -420;
            inset.width = 60;
            inset.height = 60;
        }
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone6) || (Screen.width == 1334))
        {
            inset.x = -35.1f;
            inset.y = -374.4f;
            inset.width = 70.2f;
            inset.height = 70.2f;
        }
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPad2Gen) || (iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen))
        {
            inset.x = -40;
            inset.y = -390;
            inset.width = 80;
            inset.height = 80;
        }
        // Iphone 5
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone5) || (Screen.width == 1136))
        {
            inset.x = -30;
            inset.y = -320;
            inset.width = 60;
            inset.height = 60;
        }
        else if ((Screen.width == 1024) && (Screen.height == 600))
        {
            inset.x = -30;
            inset.y = -290;
            inset.width = 60;
            inset.height = 60;
        }
        // Iphone 4, 4S, ipodTouch4 a ipodTouch5
        else if ((iPhoneSettings.generation == iPhoneGeneration.iPhone4) ||
            (iPhoneSettings.generation == iPhoneGeneration.iPhone4S) ||
            (iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen) ||
            (iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen) ||
            (Screen.width == 960))
        {
            inset.x = -30;
            inset.y = -320;
            inset.width = 60;
            inset.height = 60;
        }
        // Rect is a struct, so the edited copy must be assigned back before the inset changes.
        guiTexture.pixelInset = inset;
    }

    public void Awake()
    {
        useGUILayout = false;
        guiTexture.enabled = true;
        this.guiTexture.texture = calibrateBtn;
        // Awake runs before Start, so the third-person flag is set as soon as the object loads.
        Flir_script.inThird = true;
        showNote = false;
    }

    public void Update()
    {
        if (Flir_script.inFlir == false)
            guiTexture.enabled = true;
        else
            guiTexture.enabled = false;


        // Fires once per press, on the frame the button goes down, and only when the pointer lies
        // within the button's screen rectangle.
        if (Input.GetMouseButtonDown(0) && (guiTexture.HitTest(Input.mousePosition)))
        {
            // Plays whatever clip the attached AudioSource holds.
            audio.Play();
            showNote = true;
            helicopter_script.calibratePressed = true;
        }
    }

    /// <summary>
    /// Hides the button after one second, but only if started with StartCoroutine. Update
    /// re-enables it on the next frame unless inFlir is true.
    /// </summary>
    public System.Collections.IEnumerator Delay()
    {
        yield return new WaitForSeconds(1);

        guiTexture.enabled = false;
    }
}
