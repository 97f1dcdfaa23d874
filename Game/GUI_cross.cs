/*
 * Shows a full-screen crosshair overlay while the infrared view is active and the helicopter has
 * not crashed. It picks one of two textures depending on whether DTV mode is on. Awake hides the
 * overlay, and Start sizes its pixel inset once from the screen width or device generation. Update
 * then reads static flags of other scripts every frame to show, swap or hide it.
 */
using UnityEngine;

public class GUI_cross : MonoBehaviour {
	
	
	/// <summary>
	/// Texture shown while DTV_script.dtvOn is false.
	/// </summary>
	public Texture2D cross;
	/// <summary>
	/// Texture shown while DTV_script.dtvOn is true.
	/// </summary>
	public Texture2D cross_DTV;
	
	
	public virtual void Awake (){
		// Stays hidden until the first Update finds Flir_script.inFlir true.
		guiTexture.enabled = false;
		useGUILayout = false;

	}
	
	public virtual void Start (){
		// Rect is a struct, so pixelInset is copied out, edited and written back, one field per
		// round.
		Rect inset;
		// Branches are tested in order and the first match wins, so widths above 2000 take
		// precedence over the later exact-width checks; with no match the inset keeps its scene
		// value. Each rect is centred, with x and y set to minus half its width and height, e.g.
		// 2732 wide gives x = -1366.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){
			// Within the large-screen branch only a width of exactly 2732 gets 2732 by 2048; any
			// other gets 2048 by 1536.
			if(Screen.width == 2732){
				inset = guiTexture.pixelInset;
				inset.x = -1366;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.y = -1024;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.width = 2732;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.height = 2048;
				guiTexture.pixelInset = inset;
			}
			else{
				inset = guiTexture.pixelInset;
				inset.x = -1024;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.y = -768;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.width = 2048;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.height = 1536;
				guiTexture.pixelInset = inset;
			}

		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920){
			inset = guiTexture.pixelInset;
			// Still centred: -959.92 and -540.8 are exactly minus half of 1919.84 and 1081.6.
			inset.x = -959.92f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = -540.8f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.width = 1919.84f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 1081.6f;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334){
			inset = guiTexture.pixelInset;
			inset.x = -667;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = -375;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.width = 1334;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 750;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen){
			inset = guiTexture.pixelInset;
			inset.x = -512;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = -384;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.width = 1024;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 768;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136){
			inset = guiTexture.pixelInset;
			inset.x = -568;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = -320;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.width = 1136;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 640;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960){
			inset = guiTexture.pixelInset;
			inset.x = -480;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = -320;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.width = 960;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 640;
			guiTexture.pixelInset = inset;
		}

	}

	
	/// <summary>
	/// Runs every frame, so the overlay follows changes in the static flags with no other wiring.
	/// </summary>
	public virtual void  Update (){
	// If either condition fails the overlay is hidden, and the texture choice below only matters
	// while both hold.
	if(Flir_script.inFlir == true && helicopter_script.crashedHelicopter == false){
		if(DTV_script.dtvOn == false){
			guiTexture.enabled = true;
			guiTexture.texture = cross;
		}
		else{
			guiTexture.enabled = true;
			guiTexture.texture = cross_DTV;
		}
	}
		else{
		guiTexture.enabled = false;
	}
	
	}

}
