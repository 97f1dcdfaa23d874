/*
 * Shows a banner on the pause screen that opens this game's store page. Awake hides the
 * GUITexture, Start sets a fixed pixel inset chosen by screen width or device generation, and
 * Update shows the banner with guiResume while Pause_script.pauseValue is true, hides it
 * otherwise, and on a tap opens one of two store listings depending on the device.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenu_banner : MonoBehaviour 
{
    public Texture2D guiResume;
	
	public bool pauseValue = false;

	public virtual void Start() 
	{
		pauseValue = false;
		
		// The branches are tested in order, so any screen wider than 2000 px takes the 512 px
		// layout whatever the device; a device matching no branch keeps the inset set in the
		// editor.
		if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen 
			|| iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			Rect inset;
			
			// Inset offsets are pixels measured from the transform's viewport position, so x 480
			// with width 512 covers 480 to 992 px to the right of that point.
			inset = guiTexture.pixelInset;
			inset.x = 480;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.y = 0;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.width = 512;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = 512;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen 
			|| iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			Rect inset;
			
			// Half the values of the branch above: x 240 and a 256 px square against 480 and 512.
			inset = guiTexture.pixelInset;
			inset.x = 240;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.y = 0;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.width = 256;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = 256;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5)
		{
			Rect inset;
			
			// The same 256 px square as the branch above, placed 40 px further right at x 280.
			inset = guiTexture.pixelInset;
			inset.x = 280;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.y = 0;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.width = 256;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = 256;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 
			|| iPhoneSettings.generation == iPhoneGeneration.iPhone4S
			|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen
			|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen)
		{
			Rect inset;
			
			// The same 256 px square again, shifted left to x 215.
			inset = guiTexture.pixelInset;
			inset.x = 215;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.y = 0;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.width = 256;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = 256;
			guiTexture.pixelInset = inset;
		}
	}
	
    public virtual void Awake()
	{
		// The banner starts hidden and appears only once Update sees the pause flag.
		pauseValue = false;
		useGUILayout = false;
		guiTexture.enabled = false;
    }
	
	public virtual void Update()
	{
		// Checked every frame, so the banner shows while paused and hides again as soon as the
		// flag clears.
		if(Pause_script.pauseValue)
		{
			guiTexture.enabled = true;
			guiTexture.texture = guiResume;
			
			//new input system
			if (Input.GetMouseButtonDown(0))
			{
				if(this.guiTexture.HitTest(Input.mousePosition))
				{
					// Every iPad generation value, iPadUnknown included, gets the first listing;
					// every other generation value falls through to the second.
					if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen 
						|| iPhoneSettings.generation == iPhoneGeneration.iPad2Gen
						|| iPhoneSettings.generation == iPhoneGeneration.iPad3Gen
						|| iPhoneSettings.generation == iPhoneGeneration.iPad4Gen
						|| iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen
						|| iPhoneSettings.generation == iPhoneGeneration.iPadUnknown)
					{
						//iPad
						Application.OpenURL("https://itunes.apple.com/us/app/black-shark-hd-for-ipad/id592417382?l=cs&ls=1&mt=8");
					}
					else
					{
						//iPhone
						Application.OpenURL("https://itunes.apple.com/us/app/black-shark-hd/id590717966?l=cs&ls=1&mt=8");
					}
		
					
				}//end if
			}//end if
			
		}
		else
			guiTexture.enabled = false;
	}
}
