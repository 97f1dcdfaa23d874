/*
 * Shows a centring button as a GUITexture only while FLIR view is active. A click on it sets the
 * static centerFlir flag and MouseLook.calibrateFlir. Awake hides the texture and clears the flag,
 * Start sizes and places the button for the screen or device, and Update switches it on or off
 * each frame. In this file centerFlir is set back to false only in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class Center_Flir : MonoBehaviour
{
	public Texture2D centerGUI;

	[NonSerialized]
	public static bool centerFlir = false;
	
	public virtual void Awake()
	{
		guiTexture.enabled = false;
		useGUILayout = false;
		centerFlir = false;
	}

	public virtual void Start()
	{
		// The first matching branch wins, so the order of checks matters. In every case x is minus
		// half the width, which centres the square horizontally on the texture's position. For
		// example, a 2732-wide screen passes the first test (over 2000) and gets a 213.44 square
		// at x = -106.72. Unlisted widths and devices keep the inset set in the editor.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			if (Screen.width == 2732)
			{
				SetInset(-106.72f, -1040.52f, 213.44f, 213.44f);
			}
			else if (Screen.width == 2560)
			{
				SetInset(-80f, -720f, 160f, 160f);
			}
			else
			{
				SetInset(-80f, -780f, 160f, 160f);
			}
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
		{
			SetInset(-60f, -540f, 120f, 120f);
		}
		else if (Screen.width == 1600)
		{
			SetInset(-50f, -450f, 100f, 100f);
		}
		else if (Screen.width == 1280)
		{
			SetInset(-30f, -350f, 60f, 60f);
		}
		else if (Screen.width == 1440)
		{
			SetInset(-30f, -420f, 60f, 60f);
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
		{
			SetInset(-35.1f, -374.4f, 70.2f, 70.2f);
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			SetInset(-40f, -390f, 80f, 80f);
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			SetInset(-30f, -320f, 60f, 60f);
		}
		else if (Screen.width == 1024 && Screen.height == 600)
		{
			SetInset(-30f, -290f, 60f, 60f);
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			SetInset(-30f, -320f, 60f, 60f);
		}
	}

	private void SetInset(float x, float y, float width, float height)
	{
		// Rect is a struct, so the inset is copied, edited and then assigned back; changing fields
		// of guiTexture.pixelInset directly would not update the texture.
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = x;
		pixelInset.y = y;
		pixelInset.width = width;
		pixelInset.height = height;
		guiTexture.pixelInset = pixelInset;
	}

	public virtual void Update()
	{
		if (Flir_script.inFlir)
		{
			guiTexture.enabled = true;
			guiTexture.texture = centerGUI;
			// HitTest compares the click's screen position with the texture's drawn rectangle, so
			// only presses on the button count.
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
			{
				centerFlir = true;
				MouseLook.calibrateFlir = true;
			}
		}
		else
		{
			guiTexture.enabled = false;
		}
	}
}
