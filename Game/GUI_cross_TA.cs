/*
 * Shows a crosshair only while the infrared view is on and target_helfires.locked is true, and
 * hides it otherwise.
 */
using UnityEngine;

public class GUI_cross_TA : MonoBehaviour {
	
	
	public Texture2D cross;
	

	
	public virtual void Awake (){
		guiTexture.enabled = false;
		useGUILayout = false;
	}
	
	
	public virtual void  Update (){
	if(Flir_script.inFlir == true && target_helfires.locked == true ){
		guiTexture.enabled = true;
		guiTexture.texture = cross;
	}
		else{
		guiTexture.enabled = false;
	}
	
	}

}
