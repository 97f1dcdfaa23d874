/*
 * Positions and sizes a GUI texture for the running device in Start, then each frame shows it only
 * while the engine is off and the helicopter has not crashed. Start moves the object to z 11 and
 * picks one layout from a chain of device-generation and screen-width tests. The first matching
 * test wins, and if none match, the inset keeps its authored values. The texture is set to gui at
 * the end of Start whichever branch ran.
 */
using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class start_note : MonoBehaviour {
	public Texture2D gui;
	
	public virtual void Start () {
		// Transform position returns a Vector3 copy, so z is changed on a local and written back.
		Vector3 temp = transform.position;
		temp.z = 11; 
		transform.position = temp;
		
	 	// Widths above 2000 take this branch before any iPhone test, so screens 2048 and 2732 wide
	 	// both land here.
	 	if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen 
			|| iPhoneSettings.generation == iPhoneGeneration.iPad4Gen )
		{	//IPad Air
		// These values are the other iPad layout scaled by 2732/2048 ≈ 1.334: -760 gives -1013.84,
		// 260 gives 346.84 and 512 gives about 683.
		if(Screen.width == 2732) 
		{
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -1013.84f;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.y = 346.84f;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.width = 683.008f;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.height = 683.008f;
			guiTexture.pixelInset = pixRect; 
		}
		else
		{
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -760;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.y = 260;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.width = 512;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.height = 512;
			guiTexture.pixelInset = pixRect; 
		}
		}
		
	else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
		{
			// Each inset field goes through a copy, change and write-back because pixelInset
			// returns a Rect copy. Here the iPhone 5 values are scaled by 1.69, e.g. 256 × 1.69 =
			// 432.64.
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -591.5f;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.y = 202.8f;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.width = 432.64f;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.height = 432.64f;
			guiTexture.pixelInset = pixRect; 
		}
	else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
		{
			// This is the iPhone 5 layout scaled by 1.17: -350 gives -409.5, 120 gives 140.4 and
			// 256 gives 299.52.
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -409.5f;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.y = 140.4f;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.width = 299.52f;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.height = 299.52f;
			guiTexture.pixelInset = pixRect; 
		}
		//for ipad mini... iphone 4 error in texture 
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen )
		{
			// Keeps the 256 size of the iPhone 5 layout but shifts it to -380, 130.
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -380;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.y = 130;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.width = 256;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.height = 256;
			guiTexture.pixelInset = pixRect; 
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136 )
		{
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -350;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.y = 120;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.width = 256;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.height = 256;
			guiTexture.pixelInset = pixRect; 
		}
		
		//iPhone 4, 4s, iPod touch
		//screen width used to control exact values as above when iPhone values diferent
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 
			|| iPhoneSettings.generation == iPhoneGeneration.iPhone4S 
			|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen 
			|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen 
			|| Screen.width == 960)
		{
			// Uses the same values as the iPhone 5 branch; the 960 width test also catches devices
			// whose generation is not listed.
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -350;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.y = 120;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.width = 256;
			guiTexture.pixelInset = pixRect;
			pixRect = guiTexture.pixelInset;
			pixRect.height = 256;
			guiTexture.pixelInset = pixRect; 
			//() > centers the texture...tested to suit all iPhones
			
		}
		
		//just to make sure texture does not disappear if gets resized
		guiTexture.texture = gui;
	}
	
	/// <summary>
	/// Visibility is recomputed every frame from the static flags on engine_button and
	/// helicopter_script, so any other script's toggle of this texture is overridden on the next
	/// Update.
	/// </summary>
	public virtual void Update ()
	{
		//***code added temporarily to make texture visible as it is disabling from Map_script and for embeded camera
		if(engine_button.engineOff && !helicopter_script.crashedHelicopter)
			guiTexture.enabled = true;
		else
			guiTexture.enabled = false;	
	}

}
