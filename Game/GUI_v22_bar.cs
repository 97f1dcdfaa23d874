/*
 * Sets the rotor bar's pixel size once in Start, from screen width or device generation, and on
 * one branch also moves it sideways. Awake assigns the texture and enables it before Start runs.
 * Update then hides the bar whenever Flir_script.inFlir is true and shows it otherwise.
 */
using UnityEngine;

public class GUI_v22_bar : MonoBehaviour {

	public Texture2D rotor_bar;
	
	void Start () {
		// These 75×150 defaults stay when no branch below matches.
		Rect inset = guiTexture.pixelInset;
		int w = 75;
		inset.width=w;
		int h = 150;
		inset.height=h;
	
	// Branches are tested in order, so a device meeting several conditions takes the first match.
	// The 2732 width gets 1.35 times the 150×300 of other large screens: 202.5×405.
	if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){ //ipad 3
		if (Screen.width == 2732) { //iPad Pro resolucia
			float w1 = 202.5f;
			inset.width=w1;
			float h1 = 405f;
			inset.height=h1;
		} else { 
			int w1 = 150;
			inset.width=w1;
			int h1 = 300;
			inset.height=h1;
		}
	} else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920) { //Samsung Note 3
			// Only this branch moves the transform. For a GUITexture, x is a viewport fraction, so
			// 0.115 is about a ninth of the screen width.
			Vector3 pos = transform.position;
			pos.x=0.115f;
			transform.position = pos;
			// 1.69 times the 75×130 base: 126.75×219.7.
			inset.width=126.75f;
			inset.height=219.7f;
	} else 
	if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334) //iPhone6, iPad Mini,
		{ 
			// 1.17 times the 75×130 base: 87.75×152.1.
			inset.width=87.75f;
			inset.height=152.1f;
		} else 
	if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen || Screen.width == 1024) //ipad
		{ 
			int w1 = 75;
			inset.width=w1;
			int h1 = 150;
			inset.height=h1;
		} else  if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136) //more than iPhone5
		{
			int w1 = 75;
			inset.width=w1;
			int h1 = 140;
			inset.height=h1;
		} else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960) //iPhone 4s
		{ //Normal Resolution - same as iPhone
			int w1 = 75;
			inset.width=w1;
			int h1 = 130;
			inset.height=h1;
		} //Normal Resolution
		guiTexture.pixelInset = inset;
		
	}
	
	void Awake () {
		guiTexture.texture = rotor_bar;
		guiTexture.enabled = true;
	}
	
	void Update () {
		if ( Flir_script.inFlir == true) { 
				guiTexture.enabled = false; 
		}
		else 	{ 
				guiTexture.enabled = true; 
		}
	}
}
