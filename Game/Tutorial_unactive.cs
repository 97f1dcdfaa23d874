using UnityEngine;

[System.Serializable]
public class Tutorial_unactive : MonoBehaviour {
	
	public virtual void Start () {
		
		float newWidth;
		float newHeight;
		float multiplier1;
		float multiplier2;
		float multiplier3;
		float multiplier4;
		float multiplier5;
		float multiplier6;
	
		newWidth = guiTexture.pixelInset.width;
		newHeight = guiTexture.pixelInset.height;
		
		if (Screen.width == 2048) {
			multiplier1 = newWidth * 2;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, multiplier1, guiTexture.pixelInset.height);
			
			multiplier2 = newHeight * 2;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, multiplier2);
		}
		
		else if (Screen.width == 2732) {
			multiplier3 = newWidth * 2.7f;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, multiplier3, guiTexture.pixelInset.height);
			
			multiplier4 = newHeight * 2.7f;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, multiplier4);
		}
		
		if (Screen.width == 1136) {
			multiplier5 = newWidth * 1.14f;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, multiplier5, guiTexture.pixelInset.height);
			
			multiplier6 = newHeight * 1.14f;
			guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, multiplier6);
		}
	}
}
