/*
 * Scales its GUITexture's pixel inset once at start by a factor chosen from the exact screen
 * width: 2 at 2048, 2.7 at 2732 and 1.14 at 1136. Other widths are left unchanged. The inset's x
 * and y stay fixed, so only the size grows.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial_unactive : MonoBehaviour {
	
	public virtual void Start () {
		
		float newWidth;
		float newHeight;
		float scaledWidth;
		float scaledHeight;
	
		// The original size is read before either assignment, and the second Rect keeps the
		// already scaled width; for example, 100 by 50 at width 2048 becomes 200 by 100.
		newWidth = guiTexture.pixelInset.width;
		newHeight = guiTexture.pixelInset.height;
		
		if (Screen.width == 2048) {
			scaledWidth = newWidth * 2;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, scaledWidth, guiTexture.pixelInset.height);
			
			scaledHeight = newHeight * 2;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, scaledHeight);
		}
		
		else if (Screen.width == 2732) {
			scaledWidth = newWidth * 2.7f;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, scaledWidth, guiTexture.pixelInset.height);
			
			scaledHeight = newHeight * 2.7f;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, scaledHeight);
		}
		
		// Width 1136 cannot match the earlier cases, so at most one scaling applies.
		if (Screen.width == 1136) {
			scaledWidth = newWidth * 1.14f;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, scaledWidth, guiTexture.pixelInset.height);
			
			scaledHeight = newHeight * 1.14f;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, scaledHeight);
		}
	}
}
