/*
 * Shows a full-screen paused overlay while the static Pause_script.pauseValue is set, freezing
 * game time and audio, and hides it otherwise. Awake clears the pause state and hides the overlay.
 * Start then sizes the overlay from the screen width or device generation. Update re-applies the
 * paused or running state every frame from Pause_script.pauseValue, not from this script's own
 * field.
 */
using UnityEngine;

public class PauseMenu_script : MonoBehaviour {

public Texture2D guiResume;
public bool pauseValue;

	void Start () 
	{
		pauseValue=false;//Take back to default value when load level
		Rect inset = guiTexture.pixelInset;
				
		// Branches are tried in order, so a width above 2000 matches before any generation check.
		// The first, second and last branches all cover the whole screen; for example, width 1600
		// gives a 1600-wide inset at x = -800.
		if(Screen.width>2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen || iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width==1920 || Screen.width==1334 || Screen.width==2732)//Retina iPads, iPhone 6, 6 Plus
		{
		inset.width = Screen.width; 
		inset.height = Screen.height;
		inset.x = -Screen.width/2; 
		inset.y = -Screen.height/2;	
		}else{
		if(Screen.width == 1600)
		{
		inset.width = Screen.width; 
		inset.height = Screen.height;
		inset.x = -Screen.width/2; 
		inset.y = -Screen.height/2;	
		}else{
		if(Screen.width==1014 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen )//iPad 2, iPad mini
		{
		// Setting x and y to minus half the size centres the fixed 1024 by 768 inset on the
		// object's position.
		inset.x = -512; 
		inset.y = -384;
		inset.width = 1024; 
		inset.height = 768;
		}else{
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width==1136)//iPhone5
		{
		inset.x = -568; 
		inset.y = -320;
		inset.width = 1136; 
		inset.height = 640;
		}else{
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width==960)//iPhone4,4S and iPod touch 4th,5th gen
		{
		inset.x = -480; 
		inset.y = -320;
		inset.width = 960; 
		inset.height = 640;
		}else{
		inset.width = Screen.width; 
		inset.height = Screen.height;
		inset.x = -Screen.width/2; 
		inset.y = -Screen.height/2;	
		}
		}
		}
		}
		}
		guiTexture.pixelInset = inset;

	}

	void Awake () 
	{
		pauseValue=false;//Take back to default value when load level
		AudioListener.pause = false;
		
		useGUILayout = false;
		guiTexture.enabled=false;
	}

	void Update () 
	{
	if (Pause_script.pauseValue == true)
		{
			Time.timeScale = 0;
			AudioListener.pause = true;
			guiTexture.enabled=true;
			guiTexture.texture = guiResume;
		}else
		{
			Time.timeScale = 1;
			AudioListener.pause = false;
			guiTexture.enabled=false;
		}
	}
	
}
