using UnityEngine;

public class GUI_cross : MonoBehaviour {
	
	
	public Texture2D cross;
	public Texture2D cross_DTV;
	
	
	public virtual void Awake (){
		guiTexture.enabled = false;
		useGUILayout = false;

	}
	
	public virtual void Start (){
		Rect inset;
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){
			if(Screen.width == 2732){
				float a = -1366;
				inset = guiTexture.pixelInset;
				inset.x = a;
				guiTexture.pixelInset = inset;
				float b = -1024; 
				inset = guiTexture.pixelInset;
				inset.y = b;
				guiTexture.pixelInset = inset;
				float c = 2732; 
				inset = guiTexture.pixelInset;
				inset.width = c;
				guiTexture.pixelInset = inset;
				float d = 2048; 
				inset = guiTexture.pixelInset;
				inset.height = d;
				guiTexture.pixelInset = inset;
			}
			else{
				float aa = -1024;
				inset = guiTexture.pixelInset;
				inset.x = aa;
				guiTexture.pixelInset = inset;
				float bb = -768; 
				inset = guiTexture.pixelInset;
				inset.y = bb;
				guiTexture.pixelInset = inset;
				float cc = 2048; 
				inset = guiTexture.pixelInset;
				inset.width = cc;
				guiTexture.pixelInset = inset;
				float dd = 1536; 
				inset = guiTexture.pixelInset;
				inset.height = dd;
				guiTexture.pixelInset = inset;
			}

		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920){
			float abb = -959.92f;
			inset = guiTexture.pixelInset;
			inset.x = abb;
			guiTexture.pixelInset = inset;
			float bab = -540.8f; 
			inset = guiTexture.pixelInset;
			inset.y = bab;
			guiTexture.pixelInset = inset;
			float cab = 1919.84f; 
			inset = guiTexture.pixelInset;
			inset.width = cab;
			guiTexture.pixelInset = inset;
			float dab = 1081.6f; 
			inset = guiTexture.pixelInset;
			inset.height = dab;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334){
			float abc = -667;
			inset = guiTexture.pixelInset;
			inset.x = abc;
			guiTexture.pixelInset = inset;
			float bac = -375; 
			inset = guiTexture.pixelInset;
			inset.y = bac;
			guiTexture.pixelInset = inset;
			float cac = 1334; 
			inset = guiTexture.pixelInset;
			inset.width = cac;
			guiTexture.pixelInset = inset;
			float dac = 750;
			inset = guiTexture.pixelInset;
			inset.height = dac;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen){
			float abd = -512;
			inset = guiTexture.pixelInset;
			inset.x = abd;
			guiTexture.pixelInset = inset;
			float bad = -384; 
			inset = guiTexture.pixelInset;
			inset.y = bad;
			guiTexture.pixelInset = inset;
			float cad = 1024; 
			inset = guiTexture.pixelInset;
			inset.width = cad;
			guiTexture.pixelInset = inset;
			float dad = 768;
			inset = guiTexture.pixelInset;
			inset.height = dad;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136){
			float abe = -568;
			inset = guiTexture.pixelInset;
			inset.x = abe;
			guiTexture.pixelInset = inset;
			float bae = -320; 
			inset = guiTexture.pixelInset;
			inset.y = bae;
			guiTexture.pixelInset = inset;
			float cae = 1136; 
			inset = guiTexture.pixelInset;
			inset.width = cae;
			guiTexture.pixelInset = inset;
			float dae = 640;
			inset = guiTexture.pixelInset;
			inset.height = dae;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960){
			float abf = -480;
			inset = guiTexture.pixelInset;
			inset.x = abf;
			guiTexture.pixelInset = inset;
			float baf = -320; 
			inset = guiTexture.pixelInset;
			inset.y = baf;
			guiTexture.pixelInset = inset;
			float caf = 960; 
			inset = guiTexture.pixelInset;
			inset.width = caf;
			guiTexture.pixelInset = inset;
			float daf = 640;
			inset = guiTexture.pixelInset;
			inset.height = daf;
			guiTexture.pixelInset = inset;
		}

	}

	
	public virtual void  Update (){
	if(Flir_script.inFlir == true && helicopter_script.crashedHelicopter == false){
		if(DTV_script.dtvOn == false){
			guiTexture.enabled = true;
			guiTexture.texture = cross;
		}
		else{
			guiTexture.enabled = true;
			guiTexture.texture = cross_DTV;
		}
	}
		else{
		guiTexture.enabled = false;
	}
	
	}

}
