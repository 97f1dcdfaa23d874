/*
 * Runs an on-screen hover toggle button that sets the static Hover.hoverIsOn, which other scripts
 * such as Hover_note read. Start sizes and places the button once, based on screen width or device
 * generation. Update switches between the two textures, handles taps and forces hover off at low
 * rotor speed or after a crash. The button is hidden while Flir_script.inFlir is set.
 */
using UnityEngine;

[System.Serializable]
public class Hover : MonoBehaviour
{

	public Texture2D hoverOff;
	public Texture2D hoverOn;
	public static bool hoverIsOn;
	public static bool wheelBrake;
	
	
	public  virtual  void  Awake (){
		// Reset on every scene load, because the static value would otherwise keep its state from
		// the previous scene.
		hoverIsOn = false;
	}
	
	public  virtual  void  Start (){
		// The first matching branch wins, so the order matters: a 2048-wide screen gets the 160 px
		// icon even if its generation is also named in a later branch. Devices that match no
		// branch keep the inset and position set in the inspector.
		if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			var position = transform.position;
			position.y = 0.8f;
			transform.position = position;
			
			// pixelInset is a struct, so it is copied, changed and assigned back; the same is done
			// with the position.
			var inset = guiTexture.pixelInset;
			inset.width = 160;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = 160;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
		{
			var position = transform.position;
			position.y = 0.8f;
			transform.position = position;
			
			var inset = guiTexture.pixelInset;
			inset.width = 120;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = 120;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
		{
			var position = transform.position;
			position.y = 0.82f;
			transform.position = position;
			
			var inset = guiTexture.pixelInset;
			// 93.6 px for 1334-wide screens, between the 80 px and 120 px sizes used by the
			// neighbouring branches.
			inset.width = 93.6f;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = 93.6f;
			guiTexture.pixelInset = inset;
		}
		else if(Screen.width == 1024 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			var position = transform.position;
			position.y = 0.8f;
			transform.position = position;
			
			var inset = guiTexture.pixelInset;
			inset.width = 80;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = 80;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			var position = transform.position;
			position.y = 0.82f;
			transform.position = position;
			
			var inset = guiTexture.pixelInset;
			inset.width = 80;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = 80;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			var position = transform.position;
			position.y = 0.82f;
			transform.position = position;
			
			var inset = guiTexture.pixelInset;
			inset.width = 80;
			guiTexture.pixelInset = inset;
			
			inset = guiTexture.pixelInset;
			inset.height = 80;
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
					// A tap turns hover on only if rotor_Velocity is above 0.35 and the ground is
					// more than 1 unit below; otherwise the tap just plays the sound.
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
			// This check runs after the tap handling, with a higher threshold. At rotor_Velocity
			// 0.4 a tap sets hoverIsOn true and this line clears it again in the same frame.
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
