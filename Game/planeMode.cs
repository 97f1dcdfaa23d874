/*
 * Draws a GUITexture toggle button that flips the shared modeOn flag. Start sizes the button from
 * the screen width or device generation, and Awake shows it in its off state; since Awake runs
 * first, modeOn is still cleared in Start. Each frame the texture follows modeOn, and a click
 * inside the button plays the attached sound and inverts the flag. The button is hidden while
 * Flir_script.inFlir is true.
 */
using UnityEngine;

public class planeMode : MonoBehaviour {
	
	public Texture2D texOn;
	public Texture2D texOff;
	
	static public bool modeOn;
	
	public void Start () {

		modeOn = false;

        // Rect is a value type, so each change is made on a copy and then assigned back to
        // pixelInset.
        Rect inset;
		
        // Branches are tested in order, so a 2048-wide screen gets the 160-pixel size; a device
        // matching no branch keeps its inset unchanged.
        if (Screen.width > 2000

              || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen 
                || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
        {
            inset = guiTexture.pixelInset;
            inset.width = 160;
            guiTexture.pixelInset = inset;

            inset = guiTexture.pixelInset;
            inset.height = 160;
            guiTexture.pixelInset = inset;

        }
        else if (Screen.width == 1024

              || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen 
                || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
        {
            inset = guiTexture.pixelInset;
            inset.width = 80;
            guiTexture.pixelInset = inset;

            inset = guiTexture.pixelInset;
            inset.height = 80;
            guiTexture.pixelInset = inset;

        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5
                    || Screen.width == 1136) {

            inset = guiTexture.pixelInset;
            inset.width = 80;
            guiTexture.pixelInset = inset;

            inset = guiTexture.pixelInset;
            inset.height = 80;
            guiTexture.pixelInset = inset;

        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4
                   || iPhoneSettings.generation == iPhoneGeneration.iPhone4S
                     || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen
                       || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen
                        || Screen.width == 960) {

            inset = guiTexture.pixelInset;
            inset.width = 80;
            guiTexture.pixelInset = inset;

            inset = guiTexture.pixelInset;
            inset.height = 80;
            guiTexture.pixelInset = inset;
        }

	}
	
	public void Awake () {
		
			guiTexture.enabled = true;
			guiTexture.texture = texOff;
		
	}
	
	public void Update (){

		if( Flir_script.inFlir == false ) {
			
			guiTexture.enabled = true;
			
			// The texture is set from modeOn before the click check, so a toggle shows its new
			// image on the next frame.
			if( modeOn ){
				
				guiTexture.texture = texOn;
				
				if( Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) ){
					
					audio.Play();
					
					modeOn = false;
				}
				
			}else{
				
				guiTexture.texture = texOff;
				
				if( Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) ){
					
					audio.Play();
					
					modeOn = true;
				}
				
			}
			
		}else{
			
			// While hidden, clicks are ignored and modeOn keeps its last value.
			guiTexture.enabled = false;
			
		}
	}
}
