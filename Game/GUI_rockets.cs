/*
 * Sizes and places the rocket fire button from the screen width. While Flir_script.inFlir is
 * false, any resting touch on the button sets the static shooting flag. While it is true, the
 * button shows tex_none and ignores touches. Start only changes pixelInset, and Awake sets the
 * first texture and clears shooting.
 */
using UnityEngine;

[System.Serializable]
public class GUI_rockets : MonoBehaviour {
	
	public Texture2D tex;
	public Texture2D tex_none;
	
	[System.NonSerialized]
	public static bool shooting;
	
	
	public void  Start (){
		
		if(Screen.width > 2000){
		
			// Widths above 2000 split into exactly 2732, which gets the largest button, and every
			// other width, which gets 188 by 124.
			if(Screen.width == 2732){
			
				//iPad Pro 12.9"
				
				var pixW = GetComponent<GUITexture>().pixelInset;
				pixW.width = 253.8f;
				GetComponent<GUITexture>().pixelInset = pixW;
				
				var pixH = GetComponent<GUITexture>().pixelInset;
				pixH.height = 167.4f;
				GetComponent<GUITexture>().pixelInset = pixH;
			
			}
			else{
			
				//Dummy Retina devices
				
				var pixW0 = GetComponent<GUITexture>().pixelInset;
				pixW0.width = 188;
				GetComponent<GUITexture>().pixelInset = pixW0;
				
				var pixH0 = GetComponent<GUITexture>().pixelInset;
				pixH0.height = 124;
				GetComponent<GUITexture>().pixelInset = pixH0;
				
			}
			
		}
		
		else if(Screen.width == 1920){
			
			//iPhone 6 Plus
			
			var pixX = GetComponent<GUITexture>().pixelInset;
			// These widths also move the inset origin to negative x and y, shifting the button's
			// lower left corner left and down from its anchor. The 960 and fallback cases keep the
			// scene's offsets.
			pixX.x = -32.11f;
			GetComponent<GUITexture>().pixelInset = pixX;
			
			var pixY = GetComponent<GUITexture>().pixelInset;
			pixY.y = -28.73f;
			GetComponent<GUITexture>().pixelInset = pixY;
			
			var pixW1 = GetComponent<GUITexture>().pixelInset;
			pixW1.width = 185.9f;
			GetComponent<GUITexture>().pixelInset = pixW1;
			
			var pixH1 = GetComponent<GUITexture>().pixelInset;
			pixH1.height = 126.75f;
			GetComponent<GUITexture>().pixelInset = pixH1;
		}
		
		else if(Screen.width == 1334){
			
			//iPhone 6
			
			var pixX0 = GetComponent<GUITexture>().pixelInset;
			pixX0.x = -22.23f;
			GetComponent<GUITexture>().pixelInset = pixX0;
			
			var pixY0 = GetComponent<GUITexture>().pixelInset;
			pixY0.y = -19.89f;
			GetComponent<GUITexture>().pixelInset = pixY0;
			
			var pixW2 = GetComponent<GUITexture>().pixelInset;
			pixW2.width = 128.7f;
			GetComponent<GUITexture>().pixelInset = pixW2;
			
			var pixH2 = GetComponent<GUITexture>().pixelInset;
			pixH2.height = 87.75f;
			GetComponent<GUITexture>().pixelInset = pixH2;
		}
		
		else if(Screen.width == 1136){
			
			//iPhone 5
			
			var pixX1 = GetComponent<GUITexture>().pixelInset;
			pixX1.x = -19;
			GetComponent<GUITexture>().pixelInset = pixX1;

			var pixY1 = GetComponent<GUITexture>().pixelInset;
			pixY1.y = -17;
			GetComponent<GUITexture>().pixelInset = pixY1;
			
			var pixW3 = GetComponent<GUITexture>().pixelInset;
			pixW3.width = 110;
			GetComponent<GUITexture>().pixelInset = pixW3;
			
			var pixH3 = GetComponent<GUITexture>().pixelInset;
			pixH3.height = 75;
			GetComponent<GUITexture>().pixelInset = pixH3;
		}
		
		else if(Screen.width == 960){
		
			//iPhone 4
		
			var pixW4 = GetComponent<GUITexture>().pixelInset;
			pixW4.width = 110;
			GetComponent<GUITexture>().pixelInset = pixW4;
			
			var pixH4 = GetComponent<GUITexture>().pixelInset;
			pixH4.height = 75;
			GetComponent<GUITexture>().pixelInset = pixH4;
			
		}
		
		else{
		
			//iPad
			
			var pixW5 = GetComponent<GUITexture>().pixelInset;
			// Reached by every width of 2000 or less other than 960, 1136, 1334 and 1920.
			pixW5.width = 94;
			GetComponent<GUITexture>().pixelInset = pixW5;
			
			var pixH5 = GetComponent<GUITexture>().pixelInset;
			pixH5.height = 62;
			GetComponent<GUITexture>().pixelInset = pixH5;
		
		}
	
	}


public void  Awake ()
{
	GetComponent<GUITexture>().texture = tex;
	
	shooting = false;
}


public void  Update ()
{
	if(Flir_script.inFlir == false) {

	// Set each frame so the button returns to tex after leaving the Flir view.
	GetComponent<GUITexture>().texture = tex;
	
		foreach (Touch touch in Input.touches) {
			// Only Stationary touches count, so a finger must stay still on the button for a frame
			// after it lands; a moving touch never sets the flag.
			if (touch.phase == TouchPhase.Stationary) {
			
				if(GetComponent<GUITexture>().HitTest(touch.position) && shooting == false) {
				
				// Nothing in this class clears shooting, so it stays true after the touch ends.
				shooting = true;
				
				}
			}
		}
	}
	
	else {
	
	GetComponent<GUITexture>().texture = tex_none;
	
	}
	
}
}
