/*
 * Draws a quit button on the pause screen and, when tapped, stores a freeflight value in
 * PlayerPrefs, unpauses and loads the menu scene. Awake clears the pause flag, hides the button
 * and caches the mission object. Start sizes the button from the screen width or device
 * generation, and Update shows it only while Pause_script.pauseValue is true.
 */
using UnityEngine;

public class GUI_guit : MonoBehaviour {
	
	public Texture2D guiQuit;
	/// <summary>
	/// Static and filled by GameObject.Find in Awake; it stays null when the scene has no object
	/// named "mission_GO", and that decides the value written on quit.
	/// </summary>
	public static GameObject mission_GO;


	// Use this for initialization
	public virtual void  Start (){
		// Repeats the reset from Awake, which Unity runs before Start.
		Pause_script.pauseValue = false;
		Rect inset;
		// First match wins. Only width and height change, and every branch keeps a 20 to 9 ratio,
		// e.g. 400 by 180 or 533.6 by 240.12.
		if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){
			if(Screen.width == 2732){
				inset = guiTexture.pixelInset;
				inset.width = 533.6f;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.height = 240.12f;
				guiTexture.pixelInset = inset;
			}
			else{
				inset = guiTexture.pixelInset;
				inset.width = 400;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.height = 180;
				guiTexture.pixelInset = inset;
			}
			
			
		}
		else if(Screen.width == 1600){
			inset = guiTexture.pixelInset;
			inset.width = 274;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 123.3f;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920){
			inset = guiTexture.pixelInset;
			inset.width = 338;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 152.1f;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334){
			inset = guiTexture.pixelInset;
			inset.width = 234;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 105.3f;
			guiTexture.pixelInset = inset;
		}
	  else if(Screen.width == 1024 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen){
			inset = guiTexture.pixelInset;
			inset.width = 200;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 90;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136){
			inset = guiTexture.pixelInset;
			inset.width = 200;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 90;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960){
			inset = guiTexture.pixelInset;
			inset.width = 200;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 90;
			guiTexture.pixelInset = inset;
		}
	}

	public virtual void Awake (){
		Pause_script.pauseValue = false;
		useGUILayout = false;
		guiTexture.enabled = false;
		mission_GO = GameObject.Find("mission_GO");
	}

	
	// Update is called once per frame
	public virtual void  Update (){
	if(Pause_script.pauseValue == true){
		guiTexture.enabled = true;
		guiTexture.texture = guiQuit;
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
			if(mission_GO != null){
				// A found mission object writes 0 and a missing one writes 1, saved before the
				// scene is replaced.
				PlayerPrefs.SetInt("freeflight", 0);
			}
			else{
				PlayerPrefs.SetInt("freeflight", 1);
			}
			// Time scale and the audio pause are global, so they are restored before loading or
			// they would stay frozen in the menu.
			Pause_script.pauseValue = false;
			Time.timeScale = 1;
			AudioListener.pause = false;
			if(Resolution_script.lowRes == true || Screen.width < 1000){
				Application.LoadLevel("temp_scene_menu");
				// crashedHelicopter is static and outlives the scene load, so it is cleared here.
				helicopter_script.crashedHelicopter = false;
			}
			else{
				Application.LoadLevel("temp_scene_menu");
				helicopter_script.crashedHelicopter = false;
			}
		}
	}
		else{
		guiTexture.enabled = false;
	}
	
	}

}
