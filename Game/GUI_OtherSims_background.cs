/*
 * Sets a full-size background image for the other-sims screen and shows it only while
 * OtherSims.otherSims is true. Start picks an absolute pixel rectangle by screen width or device
 * generation, assigns the texture and hides the image. Update then sets visibility from the static
 * flag on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_OtherSims_background : MonoBehaviour
{
    public Texture2D tex;
    public virtual void Start ()
    {
        // The first matching branch wins, so a width above 2000 is handled here even if a later
        // check would also match. Each rectangle is centred on the object, with x and y at minus
        // half the width and height; for example, 1200 by 876 gives x -600 and y -438.
        if   ( Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
        {
            var scaleXpos = -600;
            // Rect is a struct, so pixelInset is copied, edited and assigned back for each field.
            Rect xInset = guiTexture.pixelInset;
            xInset.x = scaleXpos;
            guiTexture.pixelInset = xInset;
            
            var scaleYpos = -438;
            Rect yInset = guiTexture.pixelInset;
            yInset.y = scaleYpos;
            guiTexture.pixelInset = yInset;

            var scaleWidth2 = 1200;
            Rect widthInset = guiTexture.pixelInset;
            widthInset.width = scaleWidth2;
            guiTexture.pixelInset = widthInset;
            
            var scaleHeight2 = 876;
            Rect heightInset = guiTexture.pixelInset;
            heightInset.height = scaleHeight2;
            guiTexture.pixelInset = heightInset;
        }
        else if ( Screen.width == 1920)
        {
        
        // A 1014 by 740.22 rectangle, centred at half of each size: -507 and -370.11.
        float scaleXpos2 = -507;
        Rect xInset = guiTexture.pixelInset;
        xInset.x = scaleXpos2;
        guiTexture.pixelInset = xInset;

        float scaleYpos2 = -370.11f;
        Rect yInset = guiTexture.pixelInset;
        yInset.y = scaleYpos2;
        guiTexture.pixelInset = yInset;

        var scaleWidth3 = 1014;
        Rect widthInset = guiTexture.pixelInset;
        widthInset.width = scaleWidth3;
        guiTexture.pixelInset = widthInset;

        var scaleHeight3 = 740.22f;
        Rect heightInset = guiTexture.pixelInset;
        heightInset.height = scaleHeight3;
        guiTexture.pixelInset = heightInset;
        }
        
        else if ( Screen.width == 1334)
        {

        // A 702 by 512.46 rectangle, centred at -351 and -256.23.
        var scaleXpos3 = -351.0f;
        Rect xInset = guiTexture.pixelInset;
        xInset.x = scaleXpos3;
        guiTexture.pixelInset = xInset;

        var scaleYpos3 = -256.23f;
        Rect yInset = guiTexture.pixelInset;
        yInset.y = scaleYpos3;
        guiTexture.pixelInset = yInset;

        var scaleWidth4 = 702.0f;
        Rect widthInset = guiTexture.pixelInset;
        widthInset.width = scaleWidth4;
        guiTexture.pixelInset = widthInset;

        var scaleHeight4 = 512.46f;
        Rect heightInset = guiTexture.pixelInset;
        heightInset.height = scaleHeight4;
        guiTexture.pixelInset = heightInset;
        }
        
        else if ( iPhoneSettings.generation == iPhoneGeneration.iPad2Gen||iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
        {
        // The three remaining branches all set the same 600 by 438 rectangle and differ only in
        // the widths or device generations they match.
        var scaleXpos5 = -300;
        Rect xInset = guiTexture.pixelInset;
        xInset.x = scaleXpos5;
        guiTexture.pixelInset = xInset;

        var scaleYpos5 = -219;
        Rect yInset = guiTexture.pixelInset;
        yInset.y = scaleYpos5;
        guiTexture.pixelInset = yInset;

        var scaleWidth5 = 600;
        Rect widthInset = guiTexture.pixelInset;
        widthInset.width = scaleWidth5;
        guiTexture.pixelInset = widthInset;

        var scaleHeight5 = 438;
        Rect heightInset = guiTexture.pixelInset;
        heightInset.height = scaleHeight5;
        guiTexture.pixelInset = heightInset;
        }

        else if ( iPhoneSettings.generation == iPhoneGeneration.iPhone5||Screen.width == 1136)
        {
        var scaleXpos6 = -300;
        Rect xInset = guiTexture.pixelInset;
        xInset.x = scaleXpos6;
        guiTexture.pixelInset = xInset;

        var scaleYpos6 = -219;
        Rect yInset = guiTexture.pixelInset;
        yInset.y = scaleYpos6;
        guiTexture.pixelInset = yInset;

        var scaleWidth6 = 600;
        Rect widthInset = guiTexture.pixelInset;
        widthInset.width = scaleWidth6;
        guiTexture.pixelInset = widthInset;

        var scaleHeight6 = 438;
        Rect heightInset = guiTexture.pixelInset;
        heightInset.height = scaleHeight6;
        guiTexture.pixelInset = heightInset;
        }
        else if ( iPhoneSettings.generation == iPhoneGeneration.iPhone4||iPhoneSettings.generation == iPhoneGeneration.iPhone4S||iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen||iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen||Screen.width == 960)
        {
        // A screen that matches no branch keeps the inset set in the scene.
        var scaleXpos7 = -300;
        Rect xInset = guiTexture.pixelInset;
        xInset.x = scaleXpos7;
        guiTexture.pixelInset = xInset;

        var scaleYpos7 = -219;
        Rect yInset = guiTexture.pixelInset;
        yInset.y = scaleYpos7;
        guiTexture.pixelInset = yInset;

        var scaleWidth7 = 600;
        Rect widthInset = guiTexture.pixelInset;
        widthInset.width = scaleWidth7;
        guiTexture.pixelInset = widthInset;

        var scaleHeight7 = 438;
        Rect heightInset = guiTexture.pixelInset;
        heightInset.height = scaleHeight7;
        guiTexture.pixelInset = heightInset;
        }
        // The texture is assigned after sizing and stays hidden until Update sees the flag.
        guiTexture.texture = tex;
        guiTexture.enabled = false;
    }   
    
    public virtual void Update () 
    {
        // This is checked every frame, so the image follows the flag without any extra state.
        if(OtherSims.otherSims)
        {
        guiTexture.enabled = true;
        }
        else
        {
        guiTexture.enabled = false;
        }
    }
}
