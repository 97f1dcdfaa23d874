/*
 * Shows a crosshair while the infrared view is on and no target is locked; the texture is assigned
 * only while Flir_fov.wide is true.
 */
using UnityEngine;

public class GUI_cross_center : MonoBehaviour {
	
	
	public Texture2D cross;
	
	
	
	public virtual void Awake (){
		guiTexture.enabled = false;
		useGUILayout = false;

	}
	
	
	public virtual void  Update (){
	if(Flir_script.inFlir == true && target_helfires.locked == false){
		guiTexture.enabled = true;
		if(Flir_fov.wide == true){
			guiTexture.texture = cross;
		}
	}
		else{
		guiTexture.enabled = false;
	}
	
	}

}
