/*
 * A button that scales its GUITexture's pixel inset at start for large screens and opens a fixed
 * web page in the browser when tapped.
 */
using UnityEngine;

[System.Serializable]
public class Twitter : MonoBehaviour {
	
	public virtual void Start () {
		float newWidth;
		float newHeight;
		float multiplier1;
		float multiplier2;
		float multiplier3;
		float multiplier4;
	
		newWidth = guiTexture.pixelInset.width;
		newHeight = guiTexture.pixelInset.height;
		
		// Any width above 2000 doubles the size, and exactly 1920 multiplies it by 1.69, so a 40
		// by 40 inset becomes 67.6 by 67.6; the two tests cannot both pass.
		if (Screen.width > 2000) {
			multiplier1 = newWidth * 2;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, multiplier1, guiTexture.pixelInset.height);
			
			multiplier2 = newHeight * 2;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, multiplier2);
		}
		
		if (Screen.width == 1920) {
			multiplier3 = newWidth * 1.69f;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, multiplier3, guiTexture.pixelInset.height);
			
			multiplier4 = newHeight * 1.69f;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, multiplier4);
		}
	}
	
	public virtual void Update () {
		// A tap counts only if the press lands inside the texture's screen rectangle on the frame
		// the button goes down.
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
			Application.OpenURL("https://twitter.com/pelriRo");
		}
	}
}
