/*
 * Sizes and places a small readiness indicator once in Start, with the same ordered width and
 * device tests as the rotor bar. Awake assigns the texture, saves its starting color and clears
 * the static ready flag. Each frame it is hidden while Flir_script.inFlir is true. Otherwise it
 * shows the saved color when ready is true and translucent red when it is not.
 */
using UnityEngine;

public class GUI_v22_bar_kontrolka : MonoBehaviour {

	public Texture2D tex;
	
	/// <summary>
	/// Static, so any script can set it through the class. Awake clears it, so each scene load
	/// starts red.
	/// </summary>
	static public bool ready;	
	/// <summary>
	/// Captured in Awake before any recoloring, so ChangeColorGreen restores the texture's original
	/// tint rather than a true green.
	/// </summary>
	Color defaultColor;

	void Start () {
		Rect inset = guiTexture.pixelInset;
		int w = 10;
		inset.width=w;
		int h = 50;
		inset.height=h;
		
	if(Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen){ //ipad 3
		if (Screen.width == 2732) { //iPad Pro resolucia
			// 1.35 times the other large-screen values of 20×100 at y 200: 27×135 at y 270.
			float w1 = 27f;
			inset.width=w1;
			float h1 = 135f;
			inset.height=h1;
			float y1 = 270f;
			inset.y=y1;
		} else { 
			int w1 = 20;
			inset.width=w1;
			int h1 = 100;
			inset.height=h1;
			int y1 = 200;
			inset.y=y1;
		}
	} else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920) { //Samsung Note 3
			// 1.69 times a 10×35 indicator at y 95: 16.9×59.15 at y 160.55. Only this branch also
			// sets x.
			inset.width=16.9f;
			inset.height=59.15f;
			int x1 = 10;
			inset.x=x1;
			inset.y=160.55f;
	} else 
	if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334) //iPhone6, iPad Mini,
		{ 
			// 1.17 times the same base: 11.7×40.95 at y 111.15.
			inset.width=11.7f;
			inset.height=40.95f;
			inset.y=111.15f;
		} else 
	if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen || Screen.width == 1024) //ipad
		{ 
			// This branch keeps the 10×50 defaults and the inset's existing y.
			int w1 = 10;
			inset.width=w1;
			int h1 = 50;
			inset.height=h1;
		} else  if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136) //more than iPhone5
		{
			int w1 = 10;
			inset.width=w1;
			int h1 = 50;
			inset.height=h1;
			inset.y=90.90909f;
		} else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960) //iPhone 4s
		{ //Normal Resolution - same as iPhone
			int w1 = 10;
			inset.width=w1;
			int h1 = 40;
			inset.height=h1;
			inset.y=90.90909f;
		} //Normal Resolution
		guiTexture.pixelInset = inset;
	}
	
	void Awake () {
		guiTexture.texture = tex;
		guiTexture.enabled = true;
		
		defaultColor = guiTexture.color;
		ready = false;
	}

	void Update () {
		if ( Flir_script.inFlir == true) {
				guiTexture.enabled = false;
		}
		else {	
				guiTexture.enabled = true;
		
			// The color is rewritten every visible frame, so a change to ready shows on the next
			// frame.
			if (ready == true) ChangeColorGreen(); else ChangeColorRed();
	
		}
	}

	void ChangeColorGreen()
	{
		guiTexture.color = defaultColor;
	}
	void ChangeColorRed()
	{
	
    	// Full red at 0.7 alpha, so the indicator stays partly see-through while not ready.
    	guiTexture.color = new Color(1, 0, 0, 0.7f);
	
		
	}
	
}
