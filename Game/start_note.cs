using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class start_note : MonoBehaviour {
	public Texture2D gui;
	
	public virtual void Start () {
		Vector3 temp = transform.position;
		temp.z = 11; 
		transform.position = temp;
		
	 	if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen 
			|| iPhoneSettings.generation == iPhoneGeneration.iPad4Gen )
		{	//IPad Air
		if(Screen.width == 2732) 
		{
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -1013.84f;
			guiTexture.pixelInset = pixRect;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = 346.84f;
			guiTexture.pixelInset = pixRect1;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = 683.008f;
			guiTexture.pixelInset = pixRect2;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = 683.008f;
			guiTexture.pixelInset = pixRect3; 
		}
		else
		{
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -760;
			guiTexture.pixelInset = pixRect;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = 260;
			guiTexture.pixelInset = pixRect1;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = 512;
			guiTexture.pixelInset = pixRect2;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = 512;
			guiTexture.pixelInset = pixRect3; 
		}
		}
		
	else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
		{
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -591.5f;
			guiTexture.pixelInset = pixRect;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = 202.8f;
			guiTexture.pixelInset = pixRect1;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = 432.64f;
			guiTexture.pixelInset = pixRect2;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = 432.64f;
			guiTexture.pixelInset = pixRect3; 
		}
	else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
		{
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -409.5f;
			guiTexture.pixelInset = pixRect;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = 140.4f;
			guiTexture.pixelInset = pixRect1;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = 299.52f;
			guiTexture.pixelInset = pixRect2;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = 299.52f;
			guiTexture.pixelInset = pixRect3; 
		}
		//for ipad mini... iphone 4 error in texture 
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen )
		{
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -380;
			guiTexture.pixelInset = pixRect;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = 130;
			guiTexture.pixelInset = pixRect1;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = 256;
			guiTexture.pixelInset = pixRect2;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = 256;
			guiTexture.pixelInset = pixRect3; 
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136 )
		{
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -350;
			guiTexture.pixelInset = pixRect;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = 120;
			guiTexture.pixelInset = pixRect1;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = 256;
			guiTexture.pixelInset = pixRect2;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = 256;
			guiTexture.pixelInset = pixRect3; 
		}
		
		//iPhone 4, 4s, iPod touch
		//screen width used to control exact values as above when iPhone values diferent
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 
			|| iPhoneSettings.generation == iPhoneGeneration.iPhone4S 
			|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen 
			|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen 
			|| Screen.width == 960)
		{
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = -350;
			guiTexture.pixelInset = pixRect;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = 120;
			guiTexture.pixelInset = pixRect1;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = 256;
			guiTexture.pixelInset = pixRect2;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = 256;
			guiTexture.pixelInset = pixRect3; 
			//() > centers the texture...tested to suit all iPhones
			
		}
		
		//just to make sure texture does not disappear if gets resized
		guiTexture.texture = gui;
	}
	
	public virtual void Update ()
	{
		//***code added temporarily to make texture visible as it is disabling from Map_script and for embeded camera
		if(engine_button.engineOff && !helicopter_script.crashedHelicopter)
			guiTexture.enabled = true;
		else
			guiTexture.enabled = false;	
	}

}
