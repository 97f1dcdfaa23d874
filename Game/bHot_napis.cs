using UnityEngine;

[System.Serializable]
public class bHot_napis : MonoBehaviour
{
    public virtual void Start()
    {
        if (Screen.width > 2000)
        {
            if (Screen.width == 2732)
            {
                Rect inset = guiTexture.pixelInset;
                float x = 2001f;
                inset.x = x;
                float y = 533.6f;
                inset.y = y;
                float width = 213.44f;
                inset.width = width;
                float height = 66.7f;
                inset.height = height;
                guiTexture.pixelInset = inset;

            }
            else
            {
                Rect inset = guiTexture.pixelInset;
                int x = 1500;
                inset.x = x;
                int y = 400;
                inset.y = y;
                int width = 160;
                inset.width = width;
                int height = 50;
                inset.height = height;
                guiTexture.pixelInset = inset;
            }

        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
        {
            Rect inset = guiTexture.pixelInset;
            float x = guiTexture.pixelInset.x * 1.69f;
            inset.x = x;
            float y = guiTexture.pixelInset.y * 1.69f;
            inset.y = y;
            float width = 135.2f;
            inset.width = width;
            float height = 42.25f;
            inset.height = height;
            guiTexture.pixelInset = inset;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
        {
            Rect inset = guiTexture.pixelInset;
            float x = guiTexture.pixelInset.x * 1.17f;
            inset.x = x;
            float y = guiTexture.pixelInset.y * 1.17f;
            inset.y = y;
            float width = 93.6f;
            inset.width = width;
            float height = 29.25f;
            inset.height = height;
            guiTexture.pixelInset = inset;
        }
        else if (Screen.width == 1024)
        {
            Rect inset = guiTexture.pixelInset;
            int x = 750;
            inset.x = x;
            int y = 200;
            inset.y = y;
            int width = 80;
            inset.width = width;
            int height = 25;
            inset.height = height;
            guiTexture.pixelInset = inset;
        }
        else
        {
            Rect inset = guiTexture.pixelInset;
            int width = 80;
            inset.width = width;
            int height = 25;
            inset.height = height;
            guiTexture.pixelInset = inset;
        }
    }

    public virtual void Update()
    {
        if (DTV_script.dtvOn == true) guiTexture.enabled = false;
        else guiTexture.enabled = true;
            
        
    }

}
