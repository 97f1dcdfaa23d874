using UnityEngine;
using System.Collections;

public class GUI_flir_change : MonoBehaviour {
	
	public Texture2D tex;
	public static bool click;


	// Use this for initialization
	public virtual void  Start (){
		Rect inset;
		if(Screen.width > 2000){
			float w = 160;
			inset = guiTexture.pixelInset;
			inset.width = w;
			guiTexture.pixelInset = inset;
			float h = 160; 
			inset = guiTexture.pixelInset;
			inset.height = h;
			guiTexture.pixelInset = inset;
			
		}
		else if(Screen.width == 1024){
			float w2 = 80;
			inset = guiTexture.pixelInset;
			inset.width = w2;
			guiTexture.pixelInset = inset;
			float h2 = 80; 
			inset = guiTexture.pixelInset;
			inset.height = h2;
			guiTexture.pixelInset = inset;
			
		}
		else{
			float w3 = 80;
			inset = guiTexture.pixelInset;
			inset.width = w3;
			guiTexture.pixelInset = inset;
			float h3 = 80; 
			inset = guiTexture.pixelInset;
			inset.height = h3;
			guiTexture.pixelInset = inset;
		}
		guiTexture.texture = tex;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	if(Flir_script.inFlir == true && gate.gearIsOn == true && helicopter_script.crashedHelicopter == false){
		guiTexture.enabled = true;
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
			click = true;
			StartCoroutine(Delay());
			}
	}
		else{
		guiTexture.enabled = false;
	}
	
	}
	public virtual IEnumerator  Delay (){
		yield return new WaitForSeconds (0.05f);
		click = false;
	}

}
