/*
 * Sizes and places a GUI texture once at start, based on screen width or device generation, then
 * shows it only while the static Flir_script.inFlir flag is true. Start uses the first branch that
 * matches. Widths above 2000 get fixed absolute values. A 1920-wide screen or iPhone6Plus scales
 * the existing x and y by 1.69, and a 1334-wide screen or iPhone6 scales them by 1.17. A width of
 * 1024 gets fixed values, and any other width keeps its position and only gets a new size.
 */
using UnityEngine;

public class DTV_napis : MonoBehaviour {
	
	void  Start (){
		// pixelInset is a Rect struct, so each field is changed on a copy that is then written
		// back; assigning guiTexture.pixelInset.x directly would not compile.
		Rect inset;
		// The width test comes first, so a screen wider than 2000 takes this branch whatever the
		// device generation.
		if(Screen.width > 2000){
			int start=410;
			inset=guiTexture.pixelInset;
			inset.x=start;
			guiTexture.pixelInset=inset;
			
			int starty=210;
			inset=guiTexture.pixelInset;
			inset.y=starty;
			guiTexture.pixelInset=inset;
			
			int width=160;
			inset=guiTexture.pixelInset;
			inset.width=width;
			guiTexture.pixelInset=inset;
			
			int height=50;
			inset=guiTexture.pixelInset;
			inset.height=height;
			guiTexture.pixelInset=inset;
		}else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920){
			// Position here scales the inset set in the scene, so an x of 100 becomes 169, while
			// the width and height below are absolute values.
			float start=guiTexture.pixelInset.x*1.69f;
			inset=guiTexture.pixelInset;
			inset.x=start;
			guiTexture.pixelInset=inset;
			
			float starty=guiTexture.pixelInset.y*1.69f;
			inset=guiTexture.pixelInset;
			inset.y=starty;
			guiTexture.pixelInset=inset;
			
			float width=135.2f;
			inset=guiTexture.pixelInset;
			inset.width=width;
			guiTexture.pixelInset=inset;
			
			float height=42.25f;
			inset=guiTexture.pixelInset;
			inset.height=height;
			guiTexture.pixelInset=inset;
		}else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334){
			// Same scaling with 1.17, so an x of 100 becomes 117.
			float start=guiTexture.pixelInset.x*1.17f;
			inset=guiTexture.pixelInset;
			inset.x=start;
			guiTexture.pixelInset=inset;
			
			float starty=guiTexture.pixelInset.y*1.17f;
			inset=guiTexture.pixelInset;
			inset.y=starty;
			guiTexture.pixelInset=inset;
			
			float width=93.6f;
			inset=guiTexture.pixelInset;
			inset.width=width;
			guiTexture.pixelInset=inset;
			
			float height=29.25f;
			inset=guiTexture.pixelInset;
			inset.height=height;
			guiTexture.pixelInset=inset;
		}else if(Screen.width == 1024){
			int start=205;
			inset=guiTexture.pixelInset;
			inset.x=start;
			guiTexture.pixelInset=inset;
			
			int starty=105;
			inset=guiTexture.pixelInset;
			inset.y=starty;
			guiTexture.pixelInset=inset;
			
			int width=80;
			inset=guiTexture.pixelInset;
			inset.width=width;
			guiTexture.pixelInset=inset;
			
			int height=25;
			inset=guiTexture.pixelInset;
			inset.height=height;
			guiTexture.pixelInset=inset;
		}else{
			int width=80;
			inset=guiTexture.pixelInset;
			inset.width=width;
			guiTexture.pixelInset=inset;
			
			int height=25;
			inset=guiTexture.pixelInset;
			inset.height=height;
			guiTexture.pixelInset=inset;
		}
	}	
	
	/// <summary>
	/// The flag is checked every frame, so the texture appears and hides as inFlir changes.
	/// </summary>
	void Update () {
		if(Flir_script.inFlir == true){
			guiTexture.enabled = true;
		}else{
			guiTexture.enabled = false;
		}
		
	}
}
