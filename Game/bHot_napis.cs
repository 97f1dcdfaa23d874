/*
 * Positions and sizes a GUI texture for the screen resolution once in Start, then hides it
 * whenever DTV_script.dtvOn is set. Screens wider than 2000 px get fixed insets. iPhone 6 Plus or
 * 1920-wide screens and iPhone 6 or 1334-wide screens scale the authored position. 1024-wide
 * screens get fixed values, and all others only get a size.
 */
using UnityEngine;

[System.Serializable]
public class bHot_napis : MonoBehaviour
{
    public virtual void Start()
    {
        if (Screen.width > 2000)
        {
            // A 2732-wide screen uses the 1500, 400, 160, 50 layout scaled by 1.334, so 1500
            // becomes 2001 and 50 becomes 66.7.
            if (Screen.width == 2732)
            {
                Rect inset = guiTexture.pixelInset;
                inset.x = 2001f;
                inset.y = 533.6f;
                inset.width = 213.44f;
                inset.height = 66.7f;
                guiTexture.pixelInset = inset;

            }
            else
            {
                Rect inset = guiTexture.pixelInset;
                inset.x = 1500;
                inset.y = 400;
                inset.width = 160;
                inset.height = 50;
                guiTexture.pixelInset = inset;
            }

        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
        {
            Rect inset = guiTexture.pixelInset;
            // Position scales by 1.69, and the size is 80 by 25 times 1.69, which gives 135.2 by
            // 42.25.
            inset.x = guiTexture.pixelInset.x * 1.69f;
            inset.y = guiTexture.pixelInset.y * 1.69f;
            inset.width = 135.2f;
            inset.height = 42.25f;
            guiTexture.pixelInset = inset;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
        {
            Rect inset = guiTexture.pixelInset;
            // Same idea at 1.17, so 80 by 25 becomes 93.6 by 29.25.
            inset.x = guiTexture.pixelInset.x * 1.17f;
            inset.y = guiTexture.pixelInset.y * 1.17f;
            inset.width = 93.6f;
            inset.height = 29.25f;
            guiTexture.pixelInset = inset;
        }
        else if (Screen.width == 1024)
        {
            Rect inset = guiTexture.pixelInset;
            inset.x = 750;
            inset.y = 200;
            inset.width = 80;
            inset.height = 25;
            guiTexture.pixelInset = inset;
        }
        else
        {
            // Position stays as authored; only the base 80 by 25 size is set.
            Rect inset = guiTexture.pixelInset;
            inset.width = 80;
            inset.height = 25;
            guiTexture.pixelInset = inset;
        }
    }

    public virtual void Update()
    {
        if (DTV_script.dtvOn == true) guiTexture.enabled = false;
        else guiTexture.enabled = true;
            
        
    }

}
