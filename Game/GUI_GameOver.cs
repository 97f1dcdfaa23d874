/*
 * Shows a game-over image two seconds after the helicopter crashes, and a tap on that image
 * reloads the current level through an intermediate scene. Awake hides the image and resizes and
 * moves its pixel inset to suit the screen width or device generation. Update watches
 * helicopter_script.crashedHelicopter each frame and starts Delay to reveal the image. The level
 * name is stored in Menu_controls.temp_load before "temp_scene" is loaded.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class GUI_GameOver : MonoBehaviour
{
    public Texture2D gameOverTexture;
    [System.NonSerialized] public static bool gameOver;
    public virtual void Awake()
    {
        gameOver = false;
    
        guiTexture.texture = gameOverTexture;
        guiTexture.enabled = false;
       
        // Branches are tried in order and the first match wins. Each step reads the inset as left
        // by the previous edit, and because Rect is a struct it is copied, edited and assigned
        // back. For example, at 1.69 an inset x of -150 becomes -253.5, while y is set to a fixed
        // value rather than scaled.
        if   ( Screen.width > 2000 )
        {
            var scaleWidth = guiTexture.pixelInset.width*2;
            Rect widthInset = guiTexture.pixelInset;
            widthInset.width=scaleWidth;
            guiTexture.pixelInset = widthInset;
    
            var scaleHeight = guiTexture.pixelInset.height*2;
            Rect heightInset = guiTexture.pixelInset;
            heightInset.height=scaleHeight;
            guiTexture.pixelInset = heightInset;
            
            var scaleXpos = guiTexture.pixelInset.x*2;          
            Rect xInset = guiTexture.pixelInset;
            xInset.x=scaleXpos;
            guiTexture.pixelInset = xInset;
            
            var scaleYpos = -600;
            Rect yInset = guiTexture.pixelInset;
            yInset.y=scaleYpos;
            guiTexture.pixelInset = yInset;

        }
        else if ( iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus||Screen.width==1920)
        {
            
           var scaleWidth2 = guiTexture.pixelInset.width*1.69f;
           Rect widthInset = guiTexture.pixelInset;
           widthInset.width=scaleWidth2;
           guiTexture.pixelInset = widthInset;
           
           var scaleHeight2 = guiTexture.pixelInset.height*1.69f;
           Rect heightInset = guiTexture.pixelInset;
           heightInset.height=scaleHeight2;
           guiTexture.pixelInset = heightInset;
           
           var scaleXpos2 = guiTexture.pixelInset.x*1.69f;   
           Rect xInset = guiTexture.pixelInset;
           xInset.x=scaleXpos2;
           guiTexture.pixelInset = xInset;
           
           var scaleYpos2 = -507.0f;
           Rect yInset = guiTexture.pixelInset;
           yInset.y=scaleYpos2;
           guiTexture.pixelInset = yInset;
        }
        
        else if ( iPhoneSettings.generation == iPhoneGeneration.iPhone6||Screen.width==1334)
        {
           var scaleWidth3 = guiTexture.pixelInset.width*1.17f;
           Rect widthInset = guiTexture.pixelInset;
           widthInset.width=scaleWidth3;
           guiTexture.pixelInset = widthInset;
           
           var scaleHeight3 = guiTexture.pixelInset.height*1.17f;
           Rect heightInset = guiTexture.pixelInset;
           heightInset.height=scaleHeight3;
           guiTexture.pixelInset = heightInset;
           
           var scaleXpos3 = guiTexture.pixelInset.x*1.17f;   
           Rect xInset = guiTexture.pixelInset;
           xInset.x=scaleXpos3;
           guiTexture.pixelInset = xInset;
           
           var scaleYpos3 = -351.0f;
           Rect yInset = guiTexture.pixelInset;
           yInset.y=scaleYpos3;
           guiTexture.pixelInset = yInset;
        }
        
        else
        {
        // When no branch matches, the authored size and x are kept and only y is set.
        var scaleYpos4=-300;
        Rect yInset = guiTexture.pixelInset;
        yInset.y=scaleYpos4;
        guiTexture.pixelInset = yInset;
        }
        
        // In a sim level the static crash flag is cleared on load, so a value left from before the
        // load does not show the image at once.
        if ( GUI_rotor.simLevel)
        {
            helicopter_script.crashedHelicopter = false;
        }
    }
    
    public virtual void Update () 
    {
        if(helicopter_script.crashedHelicopter )
        {
            // While the image is still hidden, this starts Delay, which enables the image after 2
            // seconds.
            if(!guiTexture.enabled) StartCoroutine(Delay());        
        
            // HitTest checks the pointer position against the image's screen rectangle.
            if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) 
            {
            // Saves the name of the current level before leaving it, for reading from
            // Menu_controls.temp_load in the next scene.
            Menu_controls.temp_load = Application.loadedLevelName;
            Application.LoadLevel("temp_scene");
            }
        }
        else {guiTexture.enabled = false;}
    }

    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(2);
        guiTexture.enabled = true;
    }
}
