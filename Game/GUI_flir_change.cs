/*
 * Shows a button during infrared view while the gate is on and the helicopter has not crashed. A
 * tap inside it raises the static click flag for 0.05 seconds.
 */
using UnityEngine;
using System.Collections;

public class GUI_flir_change : MonoBehaviour {
	
	public Texture2D tex;
	/// <summary>
	/// Static, so it can be read without an instance; it is true only between a hit and the end of
	/// Delay.
	/// </summary>
	public static bool click;


	// Use this for initialization
	public virtual void  Start (){
		Rect inset;
		// Only widths above 2000 get a 160-pixel square; every other width gets 80 by 80.
		if(Screen.width > 2000){
			inset = guiTexture.pixelInset;
			inset.width = 160;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 160;
			guiTexture.pixelInset = inset;
			
		}
		else if(Screen.width == 1024){
			inset = guiTexture.pixelInset;
			inset.width = 80;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 80;
			guiTexture.pixelInset = inset;
			
		}
		else{
			inset = guiTexture.pixelInset;
			inset.width = 80;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 80;
			guiTexture.pixelInset = inset;
		}
		guiTexture.texture = tex;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	if(Flir_script.inFlir == true && gate.gateIsOn == true && helicopter_script.crashedHelicopter == false){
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
	/// <summary>
	/// Each hit starts its own coroutine, so the first one to finish clears the flag.
	/// </summary>
	public virtual IEnumerator  Delay (){
		yield return new WaitForSeconds (0.05f);
		click = false;
	}

}
