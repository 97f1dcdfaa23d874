/*
 * Sizes a thin vertical rotor bar for the device and keeps it visible except while
 * Flir_script.inFlir is set. Start first applies a 3 by 500 default, then overwrites it with the
 * first matching case, tested by screen width or by the generation Unity reports through
 * iPhoneSettings. A device that matches no case keeps the default. Awake assigns the texture and
 * shows the bar before Start runs.
 */
using UnityEngine;

[System.Serializable]
public class GUI_rotor_bar : MonoBehaviour {
	
	public Texture2D rotor_bar;
	
public void  Start ()
{

		// This is the default for devices that match no case below; pixelInset is a Rect copy, so
		// each change is written back.
		var pixW = GetComponent<GUITexture>().pixelInset;
		pixW.width = 3;
		GetComponent<GUITexture>().pixelInset = pixW;
		
		var pixH = GetComponent<GUITexture>().pixelInset;
		pixH.height = 500;
		GetComponent<GUITexture>().pixelInset = pixH;
		
		
		// Listed generations join this case whatever their width. Inside it, only a width of
		// exactly 2732 gets the largest bar, and the others get 6 by 1000.
		if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){
		
			if(Screen.width == 2732){
			
				//iPad Pro 12.9"
				
				var pixW0 = GetComponent<GUITexture>().pixelInset;
				pixW0.width = 8.1f;
				GetComponent<GUITexture>().pixelInset = pixW0;
				
				var pixH0 = GetComponent<GUITexture>().pixelInset;
				pixH0.height = 1350;
				GetComponent<GUITexture>().pixelInset = pixH0;
			
			}
			else{
			
				//Dummy Retina devices
				
				var pixW1 = GetComponent<GUITexture>().pixelInset;
				pixW1.width = 6;
				GetComponent<GUITexture>().pixelInset = pixW1;
				
				var pixH1 = GetComponent<GUITexture>().pixelInset;
				pixH1.height = 1000;
				GetComponent<GUITexture>().pixelInset = pixH1;
				
			}
			
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920){
			
			//iPhone 6 Plus
			
			var posF = transform.position;
			posF.y = 0.16f;
			transform.position = posF;
			
			var pixW2 = GetComponent<GUITexture>().pixelInset;
			pixW2.width = 5.07f;
			GetComponent<GUITexture>().pixelInset = pixW2;
			
			var pixH2 = GetComponent<GUITexture>().pixelInset;
			pixH2.height = 726.7f;
			GetComponent<GUITexture>().pixelInset = pixH2;
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334){
			
			//iPhone 6
			
			var posI = transform.position;
			posI.y = 0.18f;
			transform.position = posI;
			var posJ = transform.position;
			// x is set too, placing the anchor 4.8 percent in from the left edge.
			posJ.x = 0.048f;
			transform.position = posJ;
			
			var pixW3 = GetComponent<GUITexture>().pixelInset;
			pixW3.width = 3.51f;
			GetComponent<GUITexture>().pixelInset = pixW3;
			
			var pixH3 = GetComponent<GUITexture>().pixelInset;
			pixH3.height = 468;
			GetComponent<GUITexture>().pixelInset = pixH3;
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen || Screen.width == 1024){
			
			//iPad
			
			var pixW4 = GetComponent<GUITexture>().pixelInset;
			pixW4.width = 3;
			GetComponent<GUITexture>().pixelInset = pixW4;
			
			var pixH4 = GetComponent<GUITexture>().pixelInset;
			pixH4.height = 500;
			GetComponent<GUITexture>().pixelInset = pixH4;
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136){
			
			//iPhone 5
			
			var pixW5 = GetComponent<GUITexture>().pixelInset;
			pixW5.width = 3;
			GetComponent<GUITexture>().pixelInset = pixW5;
			
			var pixH5 = GetComponent<GUITexture>().pixelInset;
			pixH5.height = 450;
			GetComponent<GUITexture>().pixelInset = pixH5;
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960){
			
			//iPhone 4
			
			var pixW6 = GetComponent<GUITexture>().pixelInset;
			pixW6.width = 3;
			GetComponent<GUITexture>().pixelInset = pixW6;
			
			var pixH6 = GetComponent<GUITexture>().pixelInset;
			pixH6.height = 450;
			GetComponent<GUITexture>().pixelInset = pixH6;
		}

	}


public void  Awake ()
{
	GetComponent<GUITexture>().texture = rotor_bar;
	GetComponent<GUITexture>().enabled = true;
}


public void  Update ()
{

	// Checked every frame, so the bar hides on entering the Flir view and reappears on leaving it.
	if(Flir_script.inFlir == true) {
	
		GetComponent<GUITexture>().enabled = false;
	
	}
	
	else {
	
	GetComponent<GUITexture>().enabled = true;
	
	}
}


}
