/*
 * Shows a square on-screen button, sized from the screen width at start, and only while
 * Flir_script.inCockpit is set and the helicopter has not crashed. A tap on it raises the static
 * click flag, and the Delay coroutine clears the flag 0.05 seconds later. Other scripts therefore
 * read click as a short pulse, not a held state.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUI_pilot_change : MonoBehaviour {

	public Texture2D tex;
	
	[System.NonSerialized]
	public static bool click;
	
	
	public void  Start (){
		
		if(Screen.width > 2000){
			
			//iPad Pro 12.9"		
			var pixW = GetComponent<GUITexture>().pixelInset;
			pixW.width = 160;
			GetComponent<GUITexture>().pixelInset = pixW;
			
			var pixH = GetComponent<GUITexture>().pixelInset;
			pixH.height = 160;
			GetComponent<GUITexture>().pixelInset = pixH;
		}
		else if(Screen.width == 1920){
			
			//iPhone 6 Plus
			var pixW0 = GetComponent<GUITexture>().pixelInset;
			pixW0.width = 135.2f;
			GetComponent<GUITexture>().pixelInset = pixW0;
			
			var pixH0 = GetComponent<GUITexture>().pixelInset;
			pixH0.height = 135.2f;
			GetComponent<GUITexture>().pixelInset = pixH0;
		}
		else if(Screen.width == 1334){
			
			//iPhone 6
			var pixW1 = GetComponent<GUITexture>().pixelInset;
			pixW1.width = 93.6f;
			GetComponent<GUITexture>().pixelInset = pixW1;
			
			var pixH1 = GetComponent<GUITexture>().pixelInset;
			pixH1.height = 93.6f;
			GetComponent<GUITexture>().pixelInset = pixH1;
		}
		else if (Screen.width == 1024){
			
			//iPad
			var pixW2 = GetComponent<GUITexture>().pixelInset;
			pixW2.width = 80;
			GetComponent<GUITexture>().pixelInset = pixW2;
			
			var pixH2 = GetComponent<GUITexture>().pixelInset;
			pixH2.height = 80;
			GetComponent<GUITexture>().pixelInset = pixH2;
		}
		else{
			
			//iPhone 4/5
			var pixW3 = GetComponent<GUITexture>().pixelInset;
			// Any width not matched above gets the 80 by 80 size.
			pixW3.width = 80;
			GetComponent<GUITexture>().pixelInset = pixW3;
			
			var pixH3 = GetComponent<GUITexture>().pixelInset;
			pixH3.height = 80;
			GetComponent<GUITexture>().pixelInset = pixH3;
		}
		
		GetComponent<GUITexture>().texture = tex;
	}


	public void  Update (){
	    
		if(Flir_script.inCockpit == true && !helicopter_script.crashedHelicopter == true) {

			GetComponent<GUITexture>().enabled = true;
			
			// GetMouseButtonDown is true only on the frame the press starts, and HitTest limits it
			// to presses inside the button's screen rectangle.
			if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
			
				click = true;
				// Each tap starts its own timer, so with overlapping taps the first timer to
				// finish clears click.
				StartCoroutine(Delay());

			}
	
		} else {
		
			GetComponent<GUITexture>().enabled = false;
		
		}
	
	}

	
	public IEnumerator Delay (){
	
		yield return new WaitForSeconds(0.05f);
		
		click = false;
		
		yield return null;
		
	}

}
