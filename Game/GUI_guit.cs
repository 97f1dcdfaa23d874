using UnityEngine;

public class GUI_guit : MonoBehaviour {
	
	public Texture2D guiQuit;
	public static GameObject mission_GO;


	// Use this for initialization
	public virtual void  Start (){
		Pause_script.pauseValue = false;
		Rect inset;
		if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){
			if(Screen.width == 2732){
				float w4 = 533.6f;
				inset = guiTexture.pixelInset;
				inset.width = w4;
				guiTexture.pixelInset = inset;
				float h4 = 240.12f;
				inset = guiTexture.pixelInset;
				inset.height = h4;
				guiTexture.pixelInset = inset;
			}
			else{
				float w = 400;
				inset = guiTexture.pixelInset;
				inset.width = w;
				guiTexture.pixelInset = inset;
				float h = 180; 
				inset = guiTexture.pixelInset;
				inset.height = h;
				guiTexture.pixelInset = inset;
			}
			
			
		}
		else if(Screen.width == 1600){
			float w5 = 274;
			inset = guiTexture.pixelInset;
			inset.width = w5;
			guiTexture.pixelInset = inset;
			float h5 = 123.3f; 
			inset = guiTexture.pixelInset;
			inset.height = h5;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920){
			float w1 = 338;
			inset = guiTexture.pixelInset;
			inset.width = w1;
			guiTexture.pixelInset = inset;
			float h1 = 152.1f; 
			inset = guiTexture.pixelInset;
			inset.height = h1;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334){
			float w8 = 234;
			inset = guiTexture.pixelInset;
			inset.width = w8;
			guiTexture.pixelInset = inset;
			float h8 = 105.3f; 
			inset = guiTexture.pixelInset;
			inset.height = h8;
			guiTexture.pixelInset = inset;
		}
	  else if(Screen.width == 1024 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen){
			float w2 = 200;
			inset = guiTexture.pixelInset;
			inset.width = w2;
			guiTexture.pixelInset = inset;
			float h2 = 90; 
			inset = guiTexture.pixelInset;
			inset.height = h2;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136){
			float w3 = 200;
			inset = guiTexture.pixelInset;
			inset.width = w3;
			guiTexture.pixelInset = inset;
			float h3 = 90; 
			inset = guiTexture.pixelInset;
			inset.height = h3;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960){
			float w4 = 200;
			inset = guiTexture.pixelInset;
			inset.width = w4;
			guiTexture.pixelInset = inset;
			float h4 = 90; 
			inset = guiTexture.pixelInset;
			inset.height = h4;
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
				PlayerPrefs.SetInt("freeflight", 0);
			}
			else{
				PlayerPrefs.SetInt("freeflight", 1);
			}
			Pause_script.pauseValue = false;
			Time.timeScale = 1;
			AudioListener.pause = false;
			if(Resolution_script.lowRes == true || Screen.width < 1000){
				Application.LoadLevel("temp_scene_menu");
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
