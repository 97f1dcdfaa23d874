using UnityEngine;

[System.Serializable]
public class Hover : MonoBehaviour
{

	public Texture2D hoverOff;
	public Texture2D hoverOn;
	public static bool hoverIsOn;
	public static bool wheelBrake;
	
	
	public  virtual  void  Awake (){
		hoverIsOn = false;
	}
	
	public  virtual  void  Start (){
		if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			var position = transform.position;
			position.y = 0.8f;
			transform.position = position;
			
			var xScale = 160;
			var inset = guiTexture.pixelInset;
			inset.width = xScale;
			guiTexture.pixelInset = inset;
			
			var yScale = 160;
			inset = guiTexture.pixelInset;
			inset.height = yScale;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
		{
			var position = transform.position;
			position.y = 0.8f;
			transform.position = position;
			
			var xScale3 = 120;
			var inset = guiTexture.pixelInset;
			inset.width = xScale3;
			guiTexture.pixelInset = inset;
			
			var yScale3 = 120;
			inset = guiTexture.pixelInset;
			inset.height = yScale3;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
		{
			var position = transform.position;
			position.y = 0.82f;
			transform.position = position;
			
			var xScale4 = 93.6f;
			var inset = guiTexture.pixelInset;
			inset.width = xScale4;
			guiTexture.pixelInset = inset;
			
			var yScale4 = 93.6f;
			inset = guiTexture.pixelInset;
			inset.height = yScale4;
			guiTexture.pixelInset = inset;
		}
		else if(Screen.width == 1024 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			var position = transform.position;
			position.y = 0.8f;
			transform.position = position;
			
			var xScale1 = 80;
			var inset = guiTexture.pixelInset;
			inset.width = xScale1;
			guiTexture.pixelInset = inset;
			
			var yScale1 = 80;
			inset = guiTexture.pixelInset;
			inset.height = yScale1;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			var position = transform.position;
			position.y = 0.82f;
			transform.position = position;
			
			var xScale2 = 80;
			var inset = guiTexture.pixelInset;
			inset.width = xScale2;
			guiTexture.pixelInset = inset;
			
			var yScale2 = 80;
			inset = guiTexture.pixelInset;
			inset.height = yScale2;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			var position = transform.position;
			position.y = 0.82f;
			transform.position = position;
			
			var xScale5 = 80;
			var inset = guiTexture.pixelInset;
			inset.width = xScale5;
			guiTexture.pixelInset = inset;
			
			var yScale5 = 80;
			inset = guiTexture.pixelInset;
			inset.height = yScale5;
			guiTexture.pixelInset = inset;
		}
	}
	
	public  virtual  void  Update (){
		if(Flir_script.inFlir == false)
		{
			guiTexture.enabled = true;
			if(hoverIsOn == false)
			{
				guiTexture.texture = hoverOff;
				if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
				{
					audio.Play();
					if((helicopter_script.rotor_Velocity <= 0.35f) ||(Dashboard_Gauges_Script.groundHit.distance <= 1))
					{	
					}
					else
					{
						hoverIsOn = true;
					}
				}
			}
			else
			{
				guiTexture.texture = hoverOn;
				if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
				{
					audio.Play();
					hoverIsOn = false;
				}
			}
			if((helicopter_script.rotor_Velocity < 0.45f) ||(helicopter_script.crashedHelicopter))
			{
				hoverIsOn = false;
			}
		}
		else
		{
			guiTexture.enabled = false;
		}
	}
	
}
