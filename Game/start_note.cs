using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class start_note : MonoBehaviour {
	public Texture2D gui;
	
	public virtual void Start () {
		int z = 11; 
		Vector3 temp = transform.position;
		temp.z = z; 
		transform.position = temp;
		
	 	if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen 
			|| iPhoneSettings.generation == iPhoneGeneration.iPad4Gen )
		{	//IPad Air
		if(Screen.width == 2732) 
		{
			float x =-1013.84f;
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = x;
			guiTexture.pixelInset = pixRect;
			float y =346.84f;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = y;
			guiTexture.pixelInset = pixRect1;
			float width = 683.008f;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = width;
			guiTexture.pixelInset = pixRect2;
			float height = 683.008f;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = height;
			guiTexture.pixelInset = pixRect3; 
		}
		else
		{
			int x =-760 ;
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = x;
			guiTexture.pixelInset = pixRect;
			int y = 260;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = y;
			guiTexture.pixelInset = pixRect1;
			int width = 512;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = width;
			guiTexture.pixelInset = pixRect2;
			int height = 512;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = height;
			guiTexture.pixelInset = pixRect3; 
		}
		}
		
	else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
		{
			float x =-591.5f;
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = x;
			guiTexture.pixelInset = pixRect;
			float y =202.8f;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = y;
			guiTexture.pixelInset = pixRect1;
			float width = 432.64f;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = width;
			guiTexture.pixelInset = pixRect2;
			float height = 432.64f;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = height;
			guiTexture.pixelInset = pixRect3; 
		}
	else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
		{
			float x =-409.5f;
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = x;
			guiTexture.pixelInset = pixRect;
			float y =140.4f;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = y;
			guiTexture.pixelInset = pixRect1;
			float width = 299.52f;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = width;
			guiTexture.pixelInset = pixRect2;
			float height = 299.52f;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = height;
			guiTexture.pixelInset = pixRect3; 
		}
		//for ipad mini... iphone 4 error in texture 
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen )
		{
			int x =-380 ;
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = x;
			guiTexture.pixelInset = pixRect;
			int y = 130;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = y;
			guiTexture.pixelInset = pixRect1;
			int width = 256;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = width;
			guiTexture.pixelInset = pixRect2;
			int height = 256;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = height;
			guiTexture.pixelInset = pixRect3; 
		}
		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136 )
		{
			int x =-350 ;
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = x;
			guiTexture.pixelInset = pixRect;
			int y = 120;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = y;
			guiTexture.pixelInset = pixRect1;
			int width = 256;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = width;
			guiTexture.pixelInset = pixRect2;
			int height = 256;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = height;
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
			int x =-350 ;
			Rect pixRect = guiTexture.pixelInset;
			pixRect.x = x;
			guiTexture.pixelInset = pixRect;
			int y = 120;
			Rect pixRect1 = guiTexture.pixelInset;
			pixRect1.y = y;
			guiTexture.pixelInset = pixRect1;
			int width = 256;
			Rect pixRect2 = guiTexture.pixelInset;
			pixRect2.width = width;
			guiTexture.pixelInset = pixRect2;
			int height = 256;
			Rect pixRect3 = guiTexture.pixelInset;
			pixRect3.height = height;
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
