/*
 * Shows a tutorial image once the refuel note is gone, then fades it out after a click or a
 * timeout and destroys its own object. Awake clears the static "gone" flags of this note and the
 * other tutorial notes. Start sizes and places the image for the screen and makes it fully
 * transparent, and Update drives the sequence. Fade, Delay and Wait run as coroutines, and Wait
 * waits for its own fade to finish before it clears pause_camera_switch and destroys the object.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class GUI_FLIR_tutorial : MonoBehaviour
{
    public Texture2D tex;
    /// <summary>
    /// Set when the fade-in starts, so the refuel check in Update starts the fade-in only once.
    /// </summary>
    private bool show;
    [System.NonSerialized] public static bool flir_gone;
    /// <summary>
    /// Set by Delay after 20 seconds, which ends the window in which a click can dismiss the image.
    /// </summary>
    private bool delayed;
    /// <summary>
    /// Static, so every instance shares it; it is true from the fade-in until Wait finishes its
    /// fade-out.
    /// </summary>
    [System.NonSerialized] public static bool pause_camera_switch;
    public virtual void Start ()
    {
        float scaleWidth;
        float scaleHeight;
        // Rect is a struct, so each change below copies pixelInset, edits the copy and assigns it
        // back.
        scaleWidth = guiTexture.pixelInset.width;
        scaleHeight = guiTexture.pixelInset.height;
        // Screens wider than 2000 double the inset; the branches below need an exact width, so any
        // other width of 2000 or less keeps the authored size and position.
        if   ( Screen.width > 2000 )
        {
            scaleWidth = scaleWidth * 2;
            Rect widthInset = guiTexture.pixelInset;
            widthInset.width = scaleWidth;
            guiTexture.pixelInset = widthInset;
            
            scaleHeight = scaleHeight * 2;
            Rect heightInset = guiTexture.pixelInset;
            heightInset.height = scaleHeight;
            guiTexture.pixelInset = heightInset;
        }
        else
        if ( Screen.width == 1920 )
        {
            // The 1920 and 1334 branches also move the image down by 0.1 of the screen height.
            Vector3 position = this.transform.position;
            position.y = transform.position.y - 0.1f;
            this.transform.position = position;

            // For example, an inset 100 pixels wide becomes 169 here and 117 in the 1334 branch.
            scaleWidth = scaleWidth * 1.69f;
            Rect widthInset = guiTexture.pixelInset;
            widthInset.width = scaleWidth;
            guiTexture.pixelInset = widthInset;
            
            scaleHeight = scaleHeight * 1.69f;
            Rect heightInset = guiTexture.pixelInset;
            heightInset.height = scaleHeight;
            guiTexture.pixelInset = heightInset;
        }
        else
        if ( Screen.width == 1334)
        {
            Vector3 position = this.transform.position;
            position.y = transform.position.y - 0.1f;
            this.transform.position = position;

            scaleWidth = scaleWidth * 1.17f;
            Rect widthInset = guiTexture.pixelInset;
            widthInset.width = scaleWidth;
            guiTexture.pixelInset = widthInset;
            
            scaleHeight = scaleHeight * 1.17f;
            Rect heightInset = guiTexture.pixelInset;
            heightInset.height = scaleHeight;
            guiTexture.pixelInset = heightInset;
        }

        if  ( Screen.width == 1136)
        {
            scaleWidth = scaleWidth * 1;
            Rect widthInset = guiTexture.pixelInset;
            widthInset.width = scaleWidth;
            guiTexture.pixelInset = widthInset;
            
            scaleHeight = scaleHeight * 1;
            Rect heightInset = guiTexture.pixelInset;
            heightInset.height = scaleHeight;
            guiTexture.pixelInset = heightInset;

            // Unlike the other branches, this one sets an absolute x and y on the transform, which
            // for a GUITexture are fractions of the screen.
            float scaleXpos = 0.15f;
            Vector3 positionX = this.transform.position;
            positionX.x = scaleXpos;
            this.transform.position = positionX;
            
            float scaleYpos = 0.05f;
            Vector3 positionY = this.transform.position;
            positionY.y = scaleYpos;
            this.transform.position = positionY;
        }
    
        guiTexture.texture = tex;
        // The image starts invisible, and Update fades it in later.
        float scaleAlpha = 0.0f;
        Color color2 = guiTexture.color;
        color2.a = scaleAlpha;
        guiTexture.color = color2;
    }
    
    public virtual void Awake()
    {
        // Statics keep their values across scene loads, so the flags are cleared here for the
        // other notes as well as this one.
        NOTE_hover.hover_gone = false;
        NOTE_pedals.pedals_gone = false;
        NOTE_control.controls_gone = false;
        NOTE_views.views_gone = false;
        flir_gone = false;
        delayed = false;
        show = false;
    }
    
    public virtual void Update ()
    {
        // The show flag keeps this block from running again on later frames.
        if (NOTE_refuel.refuel_gone && !show)
        {
        StartCoroutine( Fade(0.0f, 1.0f, 2.0f) );
        pause_camera_switch = true;
        show = true;
        }
        if (show && !delayed)
        {
            if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) 
                StartCoroutine ( Wait());
            StartCoroutine( Delay()); 
        }
        // flir_gone is set first, so this block runs only once even though delayed stays true.
        if (delayed && !flir_gone)
        {
            flir_gone = true;
            StartCoroutine( Fade(1.0f, 0.0f, 2.0f) );  
            StartCoroutine(Wait());
        }
    }

    public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
    {
        // t runs from 0 toward 1 at 1/duration per second. With duration 2 and a 0.02 s frame, t
        // grows by 0.01 and the loop takes about 100 frames. The loop ends before t reaches 1, so
        // the last alpha written comes from the final t below 1.
        float speed = 1.0f / duration;
        for (float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed)
        {
            float alpha = Mathf.Lerp(startLevel, endLevel, t);
            Color col2 = guiTexture.color;
            col2.a = alpha;
            guiTexture.color = col2;
            yield return null;
        }
    }
    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(20.0f);  
        delayed = true;
        yield return null;
    }
    public virtual IEnumerator Wait()
    {
        // Yielding on the started fade makes the flag reset and Destroy wait until the image is
        // transparent.
        yield return StartCoroutine(Fade(1.0f, 0.0f, 2.0f));
        pause_camera_switch = false;
        Destroy(this.gameObject);
    }
}
