/*
 * Shows a refuel button while Refuel_Script.inRefuelCollider is true and sizes it for the device
 * in Start. Awake clears the shared refuel flags and reads the achievement state from PlayerPrefs.
 * A tap on the button sets static flags in this and other classes and resets their ammunition
 * counts.
 */
using UnityEngine;

[System.Serializable]
public class Refuel_button_script : MonoBehaviour
{
	public Texture2D refuelBtn;
	public AudioClip audioClick;
	public static bool refuelBtnPressed;
	
	public static bool refueled;
	public static bool refuel_achievement;
	public static int leaderBoard;

	// Use this for initialization
	public virtual void  Start (){
		// The branches are tested in order and the first match wins. Each case sets inset.x to
		// minus half the width (for example -100 for a width of 200), which centres the texture
		// horizontally. A device that matches no case keeps the inset set in the editor.
		if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){
			Rect inset = guiTexture.pixelInset;
			inset.x = -100;
			inset.y = 260;	
			inset.width = 200;
			inset.height = 200;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920){
			Rect inset = guiTexture.pixelInset;
			inset.x = -84.5f;
			inset.y = 135.2f;	
			inset.width = 169;
			inset.height = 169;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen){
			Rect inset = guiTexture.pixelInset;
			inset.x = -50;
			inset.y = 120;	
			inset.width = 100;
			inset.height = 100;
			guiTexture.pixelInset = inset;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136){
			Rect inset = guiTexture.pixelInset;
			inset.x = -50;
			inset.y = 80;	
			inset.width = 100;
			inset.height = 100;
			guiTexture.pixelInset = inset;
		}		
		else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960 ){
			Rect inset = guiTexture.pixelInset;
			inset.x = -50;
			inset.y = 80;	
			inset.width = 100;
			inset.height = 100;
			guiTexture.pixelInset = inset;
		}

	}

	public virtual void  Awake (){
		useGUILayout = false;
		refuelBtnPressed = false;
		Fuel.refuel = false;
		
		// GetInt returns 0 when the key has never been saved, so a fresh install starts without
		// the achievement.
		if(PlayerPrefs.GetInt("refuel") == 0)
		  refuel_achievement = false;
		else
		  refuel_achievement = true;
	}

	// Update is called once per frame
	public virtual void  Update (){
	
		// The button is visible and clickable only inside the refuel area. Leaving the area hides
		// it and clears Refuel_Script.refuelReady.
		if(Refuel_Script.inRefuelCollider){
			guiTexture.enabled = true;
			guiTexture.texture = refuelBtn;
			
			if(Input.GetMouseButtonDown(0)){
				// HitTest checks the click position against the texture's screen rectangle, so a
				// tap elsewhere on screen does nothing.
				if(guiTexture.HitTest(Input.mousePosition)){
				audio.Play();
				refuelBtnPressed = true;
				Fuel.refuel = true;
				// Some weapons get fixed amounts here, such as 60 flares and 2000 rounds for
				// oh6_gun. Others get the default values stored in their own classes.
				Flare_script.flare_number = 60;
				oh6_gun.bullet_amount = 2000;
				uh60_gun.bullet_amount = 1500;
				apache_gun.bullet_amount = apache_gun.defaultBullet_amount;
				apache_rockets.bullet_amount = apache_rockets.default_amount;
				Create_missile.helfire_number = Create_missile.default_amount;
				refueled = true;
				Rotor_Destruction_Script.repaired = true;

				}
			}
		}
		else{
			guiTexture.enabled = false;
			Refuel_Script.refuelReady = false;
		}
	}	
}
