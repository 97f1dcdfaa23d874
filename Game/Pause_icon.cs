/*
 * Shows the pause icon and sets the static Pause_script.pauseValue when the player taps it, and
 * the pause scripts read that flag to freeze the game. Awake shows the icon and clears the flag.
 * Start sizes the icon and moves it on some screens. Update hit-tests each new touch.
 */
using UnityEngine;

public class Pause_icon : MonoBehaviour {

public Texture2D pauseIcon;

	void Start()
	{
		Pause_script.pauseValue = false;//Take back to default value when load level
		Rect inset = guiTexture.pixelInset;
		
		// Sizes scale a base of 80 pixels: 160 is 2 times, 135.2 is 1.69 times and 93.6 is 1.17
		// times. If no branch matches, the inset keeps its editor size.
		if(Screen.width>2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)//Retina iPads
		{
		inset.width = 160; 
		inset.height = 160;	
		}else{
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width==1920)//5.5in iphone
		{
		Vector3 position = transform.position;
		// Moving the transform shifts where the icon sits on screen, so this branch sets its y as
		// well as its size.
		position.y = 0.8f;
		transform.position = position;
		inset.width = 135.2f;
		inset.height = 135.2f;	
		}else{
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width==1334)//4.7in iphone
		{
		Vector3 position = transform.position;
		position.y = 0.8f;
		transform.position = position;
		inset.width = 93.6f;
		inset.height = 93.6f;
		}else{
		if(Screen.width==1024 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen )
		{
		inset.width = 80; 
		inset.height = 80;
		}else{
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136 )
		{
		Vector3 position = transform.position;
		position.y -= 0.01f;
		transform.position = position;
		inset.width = 80; 
		inset.height = 80;
		}else{
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width==960)
		{
		inset.width = 80; 
		inset.height = 80;
		}
		}
		}
		}
		}
		}
		guiTexture.pixelInset = inset;
				
	}

	void Awake ()
	{
		guiTexture.enabled=true;
		guiTexture.texture = pauseIcon;
		Pause_script.pauseValue = false;//Take back to default value when load level
	}

	void Update () 
	{

		if(Input.GetMouseButtonDown(0))
		{ //screen coordinates
			if(guiTexture.HitTest(Input.mousePosition)) 
			{
				Pause_script.pauseValue = true;
			}
		}	
	}
}
