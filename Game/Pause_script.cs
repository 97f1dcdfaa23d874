/*
 * Owns the static pause flag shared with the icon and overlay scripts, and shows a resume image
 * while the flag is set. Update applies the flag each frame, stopping game time and audio when it
 * is true and restoring both when it is false. It then clears the flag if a new touch lands on the
 * resume image. The application-pause message sets the flag, so the game comes back frozen until
 * resume is tapped.
 */
using UnityEngine;
using System.Collections;



public class Pause_script : MonoBehaviour {

public Texture2D guiResume;

public static bool pauseValue;

	void Start () 
	{
		pauseValue=false;//Take back to default value when load level
		Rect inset = guiTexture.pixelInset;
				
		// Every size keeps a 20:9 width to height ratio, for example 200 by 90, 400 by 180, and
		// 338 by 152.1, which is 200 by 90 times 1.69.
		if(Screen.width>2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)//Retina iPads
		{
			if(Screen.width==2732)//iPad Pro
			{
				inset.width = 533.6f; 
				inset.height = 240.12f;
			}else
			{
				inset.width = 400; 
				inset.height = 180;
			}
		}else{
		if(Screen.width==1600)
		{
		inset.width = 274;
		inset.height = 123.3f;
		}else{
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width==1920)//5.5in iphone
		{
		inset.width = 338; 
		inset.height = 152.1f;
		}else{
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width==1334)//4.7in iphone
		{
		inset.width = 234; 
		inset.height = 105.3f;
		}else{
		if(Screen.width==1024 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen )
		{
		inset.width = 200; 
		inset.height = 90;
		}else{
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136 )
		{
		inset.width = 200; 
		inset.height = 90;
		}else{
		if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width==960)//iPhone4,4S and iPod touch 4th,5th gen
		{
		inset.width = 200; 
		inset.height = 90; 
		}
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
		pauseValue=false;//Take back to default value when load level
		
		useGUILayout = false;
		gameObject.guiTexture.enabled=false;
	}

	void Update () 
	{
	if (pauseValue == true)
		{
			Time.timeScale = 0;
			AudioListener.pause = true;
			gameObject.guiTexture.enabled=true;
			gameObject.guiTexture.texture = guiResume;
		}else
		{
			Time.timeScale = 1;
			AudioListener.pause = false;
			gameObject.guiTexture.enabled=false;
		}


//============================================== Resume Button	
		if(Input.GetMouseButtonDown(0)){ //screen coordinates
			// This check runs after the state has been applied, so clearing the flag here restarts
			// time and audio on the next frame.
			if(guiTexture.HitTest(Input.mousePosition)) 
			{
			pauseValue=false;//Resume Gameplay
			}
		}	

	
	}
	
// Short delay to prevent Double bug
	IEnumerator Delay()
	{
	// Time scale goes back to 1 before the wait because WaitForSeconds counts scaled time and
	// would not advance at zero.
	Time.timeScale = 1;
	yield return new WaitForSeconds(0.5f);
	pauseValue=false;
	}
	
//iPhone Pause Support
void OnApplicationPause(){
	pauseValue=true;
}
		

}
