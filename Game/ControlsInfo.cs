/*
 * Drives a tappable GUITexture button that starts free flight. Start rescales its pixel inset for
 * a few screen widths, and Awake resets the static tutorial flags. Update repaints the button from
 * freeflight each frame and, on a click inside it, plays its sound and raises flyTutorial and a
 * game_started flag on another class.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ControlsInfo : MonoBehaviour
{
    public Texture2D guiFreeFlight;
    public Texture2D guiFreeFlight_tapped;
    [NonSerialized]
    public static bool flyTutorial;
    [NonSerialized]
    public static bool freeflight;
    [NonSerialized]
    public static bool apache_tutorial;
    public GameObject GUI_apache_tutorial;

    public virtual void Start()
    {
        // The original size is captured first, so every branch scales from it and not from a rect
        // that has already been changed.
        float width = guiTexture.pixelInset.width;
        float height = guiTexture.pixelInset.height;
        if (Screen.width == 2048)
        {
            // Rect is a struct, so the inset is copied, changed and assigned back; assigning
            // guiTexture.pixelInset.width directly would not compile.
            Rect pixelInset = guiTexture.pixelInset;
            pixelInset.width = width * 2f;
            guiTexture.pixelInset = pixelInset;
            Rect pixelInset2 = guiTexture.pixelInset;
            pixelInset2.height = height * 2f;
            guiTexture.pixelInset = pixelInset2;
        }
        else if (Screen.width == 2560)
        {
            Rect pixelInset3 = guiTexture.pixelInset;
            pixelInset3.width = width * 2f;
            guiTexture.pixelInset = pixelInset3;
            Rect pixelInset4 = guiTexture.pixelInset;
            pixelInset4.height = height * 2f;
            guiTexture.pixelInset = pixelInset4;
        }
        else if (Screen.width == 2732)
        {
            Rect pixelInset5 = guiTexture.pixelInset;
            pixelInset5.width = width * 2.7f;
            guiTexture.pixelInset = pixelInset5;
            Rect pixelInset6 = guiTexture.pixelInset;
            pixelInset6.height = height * 2.7f;
            guiTexture.pixelInset = pixelInset6;
        }

        // This is a separate if, but the widths are exclusive, so at most one scaling runs. For
        // example, a 100×40 inset at width 1136 becomes 114×45.6.
        if (Screen.width == 1136)
        {
            Rect pixelInset7 = guiTexture.pixelInset;
            pixelInset7.width = width * 1.14f;
            guiTexture.pixelInset = pixelInset7;
            Rect pixelInset8 = guiTexture.pixelInset;
            pixelInset8.height = height * 1.14f;
            guiTexture.pixelInset = pixelInset8;
        }
    }

    public virtual void Awake()
    {
        guiTexture.texture = guiFreeFlight;
        freeflight = false;
        flyTutorial = false;
    }

    public virtual void Update()
    {
        // A tapped texture set below lasts only until this line runs in the next frame, unless
        // freeflight is true.
        if (!freeflight)
        {
            guiTexture.texture = guiFreeFlight;
        }
        else
        {
            guiTexture.texture = guiFreeFlight_tapped;
        }

        // GetMouseButtonDown is true only on the frame of the press, and HitTest limits it to the
        // button's screen area.
        if (!Input.GetMouseButtonDown(0) || !guiTexture.HitTest(Input.mousePosition))
        {
            return;
        }

        audio.Play();
        // Both branches set the same flags, so currentValue does not change the result.
        if (SwipeControl_chopper.currentValue == 2)
        {
            apache_tutorial = false;
            guiTexture.texture = guiFreeFlight_tapped;
            flyTutorial = true;
            UnibillDemo.game_started = true;
        }
        else
        {
            apache_tutorial = false;
            guiTexture.texture = guiFreeFlight_tapped;
            flyTutorial = true;
            UnibillDemo.game_started = true;
        }
    }

    public virtual IEnumerator Delay()
    {
        // When started as a coroutine, restores the normal texture after 0.1 s.
        yield return new WaitForSeconds(0.1f);

        guiTexture.texture = guiFreeFlight;
    }
}
