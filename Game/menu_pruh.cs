/*
 * Shows the attached GUI texture only when the screen is exactly 1136 pixels wide, and hides it
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class menu_pruh : MonoBehaviour {
	
	void Start () {
		float width;
		float height;
		
		width = guiTexture.pixelInset.width;
		height = guiTexture.pixelInset.height;


		if(Screen.width == 1136)
		    guiTexture.enabled = true;
		else
		    guiTexture.enabled = false;
	}
}
