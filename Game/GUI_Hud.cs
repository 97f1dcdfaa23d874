/*
 * Shows a heads-up overlay while the camera is in the cockpit, the map is closed and the
 * helicopter has not crashed, and a tap on it switches between a green and a red texture. greenHud
 * is static, so every instance shares the chosen colour until Awake resets it to green.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class GUI_Hud : MonoBehaviour
{
    public Texture2D hud;
    public Texture2D hudRed;
    [System.NonSerialized] public static bool greenHud;
    [System.NonSerialized] public static bool fingerOnHud;
    public virtual void Awake()
    {
        useGUILayout = false;
        guiTexture.enabled = false;
        greenHud = true;
        fingerOnHud = false;
    }
    public virtual void Update ()
    {
        // if flir is activated
        if ((Flir_script.inCockpit) && (!Map_script.showMap))
        {   // if helicopter didnt crash, hud is on                    
            if  ((!helicopter_script.crashedHelicopter)&&(!GUI_GameOver.gameOver))
            {   // enable flir hud in cockpit
                guiTexture.enabled = true;
                // Only the green texture is reapplied every frame; when the HUD is red, the
                // texture set by the tap stays.
                if (greenHud)
                guiTexture.texture = hud;
                    

                if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) 
                {
                    fingerOnHud = true;
                    if (greenHud)    // if hud is green change it to red
                    {
                        guiTexture.texture = hudRed;
                        greenHud = false;
                    }
                    else                        // if hud is red change it to green
                    {
                        guiTexture.texture = hud;
                        greenHud = true;
                    }
                }
                // This resets fingerOnHud every frame, so it is true only between the tap branch
                // and this line.
                fingerOnHud = false;
            }
            else {guiTexture.enabled = false;}
        }
        else {guiTexture.enabled = false;}

    }
    /// <summary>
    /// After a quarter second, switches the colour the same way a tap does.
    /// </summary>
    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(0.25f);
        if (greenHud)
        {
            guiTexture.texture = hudRed;
            greenHud = false;
        }
        else
        {
            guiTexture.texture = hud;
            greenHud = true;
        }
        yield return null;
    }
}
