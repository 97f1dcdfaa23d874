/*
 * Sizes a help overlay once for the screen, then shows it while help_button.show_help is set and
 * lets a click on it clear that flag. Start scales the GUITexture's pixel inset by a factor chosen
 * from Screen.width, keeps the inspector size for widths it does not list, and assigns tex.
 */
using UnityEngine;

public class NOTE_help : MonoBehaviour {

	public Texture2D tex;
	
	public void Start()
	{
		float tempWidth;
		float tempHeight;

		// The original size is read once, so both axes scale from the same base: a 100 by 60 inset
		// on a 1920-wide screen becomes 169 by 101.4.
		tempWidth = guiTexture.pixelInset.width;
		tempHeight = guiTexture.pixelInset.height;

		if(Screen.width > 2000){
			float width = tempWidth*2;
			Rect rect = guiTexture.pixelInset;
			rect.width = width;
			guiTexture.pixelInset = rect;

			float height = tempHeight*2;
			rect = guiTexture.pixelInset;
			rect.height = height;
			guiTexture.pixelInset = rect;
		}
		
		else if(Screen.width == 1920){
			float width = tempWidth*1.69f;
			Rect rect = guiTexture.pixelInset;
			rect.width = width;
			guiTexture.pixelInset = rect;

			float height = tempHeight*1.69f;
			rect = guiTexture.pixelInset;
			rect.height = height;
			guiTexture.pixelInset = rect;
		}
		
		else if(Screen.width == 1334){
			float width = tempWidth*1.17f;
			Rect rect = guiTexture.pixelInset;
			rect.width = width;
			guiTexture.pixelInset = rect;

			float height = tempHeight*1.17f;
			rect = guiTexture.pixelInset;
			rect.height = height;
			guiTexture.pixelInset = rect;
			
		}
		
		
		// These widths keep the original size but move the overlay to x = 0.27.
		if(Screen.width == 1136 || Screen.width == 960){
			float width = tempWidth;
			Rect rect = guiTexture.pixelInset;
			rect.width = width;
			guiTexture.pixelInset = rect;

			float height = tempHeight;
			rect = guiTexture.pixelInset;
			rect.height = height;
			guiTexture.pixelInset = rect;
			
			Vector3 temp = transform.position;
			temp.x = 0.27f;
			transform.position = temp;
			
		}
		
		guiTexture.texture = tex;
	}
	
	public void Update () {
		
		if(help_button.show_help){
			guiTexture.enabled = true;

			// Clearing the shared flag hides the overlay from the next frame on, through the else
			// branch.
			if (Input.GetMouseButtonDown (0)&&guiTexture.HitTest(Input.mousePosition))
			help_button.show_help = false;
		}
		
		else 
			guiTexture.enabled = false;
	}

}
