/*
 * Same click toggle as the gate button: the static gateIsOn, the gateUp and gateDown Animator
 * bools, the gearOn and gearOff textures, and the click plus up or down sound. Its layout places
 * the button lower on screen, at y 0.8 or 0.82. The 1920-wide case gets a 120 pixel inset and no
 * horizontal move. Awake resets the statics and the Animator before Start applies the layout.
 */
using UnityEngine;

[System.Serializable]
public class gate_v22 : MonoBehaviour {
//Gate Button script == to be added to "Gate Button"
public Texture2D gearOff;
public Texture2D gearOn;
public static bool gateIsOn = false;
public static bool goDown = false;
public static bool goUp = false;
public Animator anim;
public AudioSource sound_GearUp;
public AudioSource sound_GearDown;

public virtual void  Start (){
	Vector3 pos;
	float myWidth2;
	Rect myRect2;
	float resHeight2;
	Rect myRect;
	float anchY;
	// Branches are tested in order and only the first match applies. An iPad 3 at any width
	// therefore gets 160 by 160 at y 0.8. Screens matching nothing keep their scene values.
	if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){
		anchY = 0.8f;
		pos = transform.position;
		pos.y = anchY;
		transform.position = pos;	
		myWidth2 = 160;
		// The inset Rect is a value copy, which is why each size change is written back to
		// guiTexture.pixelInset.
		myRect2 = guiTexture.pixelInset;
		myRect2.width = myWidth2;				
		guiTexture.pixelInset = myRect2;
		resHeight2 = 160;
		myRect = guiTexture.pixelInset;
		myRect.height = resHeight2;				
		guiTexture.pixelInset = myRect;
	}
	//HiDef
	else if (Screen.width == 1920){
			// Unlike the 2000-plus branch, 1920 wide uses 120 pixels, so 1080p screens get a
			// smaller button than retina iPads.
			anchY = 0.8f;
			pos = transform.position;
			pos.y = anchY;
			transform.position = pos;				
			myWidth2 = 120;
			myRect2 = guiTexture.pixelInset;
			myRect2.width = myWidth2;				
			guiTexture.pixelInset = myRect2;
			resHeight2 = 120;
			myRect = guiTexture.pixelInset;
			myRect.height = resHeight2;				
			guiTexture.pixelInset = myRect;
	}
	else if (Screen.width == 1334) {
		anchY = 0.82f;
		pos = transform.position;
		pos.y = anchY;
		transform.position = pos;	
		myWidth2 = 93.6f;
		myRect2 = guiTexture.pixelInset;
		myRect2.width = myWidth2;				
		guiTexture.pixelInset = myRect2;
		resHeight2 = 93.6f;
		myRect = guiTexture.pixelInset;
		myRect.height = resHeight2;				
		guiTexture.pixelInset = myRect;
	}
	else if (Screen.width == 1024 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen){
			anchY = 0.8f;
			pos = transform.position;
			pos.y = anchY;
			transform.position = pos;				
			myWidth2 = 80;
			myRect2 = guiTexture.pixelInset;
			myRect2.width = myWidth2;				
			guiTexture.pixelInset = myRect2;
			resHeight2 = 80;
			myRect = guiTexture.pixelInset;
			myRect.height = resHeight2;				
			guiTexture.pixelInset = myRect;
	}
	else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136){
		anchY = 0.82f;
		pos = transform.position;
		pos.y = anchY;
		transform.position = pos;
		myWidth2 = 80;
		myRect2 = guiTexture.pixelInset;
		myRect2.width = myWidth2;				
		guiTexture.pixelInset = myRect2;
		resHeight2 = 80;
		myRect = guiTexture.pixelInset;
		myRect.height = resHeight2;				
		guiTexture.pixelInset = myRect;
	}
	else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S 
	|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen  || Screen.width == 960){
			anchY = 0.82f;
			pos = transform.position;
			pos.y = anchY;
			transform.position = pos;				
			myWidth2 = 80;
			myRect2 = guiTexture.pixelInset;
			myRect2.width = myWidth2;				
			guiTexture.pixelInset = myRect2;
			resHeight2 = 80;
			myRect = guiTexture.pixelInset;
			myRect.height = resHeight2;				
			guiTexture.pixelInset = myRect;
			}
}

/// <summary>
/// Runs before Start, so gateIsOn is true and the gearOn texture is showing before the button is
/// positioned.
/// </summary>
public virtual void  Awake (){
gateIsOn = true;
goDown = false;
goUp = false;
guiTexture.enabled = true;
guiTexture.texture = gearOn;
anim.SetBool("gateUp",false);
anim.SetBool("gateDown",false);
}

public virtual void  Update (){
	if (Flir_script.inFlir == false){
		guiTexture.enabled = true;
		// The state is read every frame, so the texture follows gateIsOn even if another script
		// changes that static.
		if (gateIsOn){
		guiTexture.texture = gearOn;		
			if (Input.GetMouseButtonDown (0) && guiTexture.HitTest (Input.mousePosition)) {
			audio.Play();
			// Clearing gateDown before raising gateUp keeps only one Animator transition flag set
			// at a time.
			anim.SetBool("gateDown",false);
			anim.SetBool("gateUp", true);	
			gateIsOn = false;
			sound_GearUp.Play();
			}
		}
		else {
		guiTexture.texture = gearOff;

			if (Input.GetMouseButtonDown (0) && guiTexture.HitTest (Input.mousePosition)){
			audio.Play();
			anim.SetBool ("gateUp",false);
			anim.SetBool ("gateDown", true);
			gateIsOn = true;
			sound_GearDown.Play();
			}
		}	
	}
	else {
	// Hiding the GUITexture during FLIR also stops HitTest clicks from reaching the toggle code
	// above.
	guiTexture.enabled = false;
	}
}
}
