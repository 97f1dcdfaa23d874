/*
 * Shows a crosshair GUITexture when the targeting flag is on. Start hides it, sizes it by screen
 * width or device generation, assigns its texture and records in a static flag whether the saved
 * vehicle is "cobra". Update reads target_helfires.cross_active and the Flir_script view flags
 * each frame to show or hide it and pick its colour. In FLIR view the colour depends on that flag.
 */
using UnityEngine;

using System;




[Serializable]
public class cross_active : MonoBehaviour
{
	/// <summary>
	/// Assigned to the GUITexture at the end of Start, after sizing.
	/// </summary>
	public Texture2D cross_active_tex;
	[NonSerialized]
	public static bool cobra_chopper;
	public virtual void Start()
	{
		GetComponent<GUITexture>().enabled = false;
		if (Resolution_script.lowRes)
		{
			// A negative half-size offset centres the square on the anchor, here a 150 by 150 box
			// at -75, -75.
			Rect inset = GetComponent<GUITexture>().pixelInset;
			inset.x = -75f;
			inset.y = -75f;
			inset.width = 150f;
			inset.height = 150f;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		else
		{
			// These checks are separate ifs, not an else-if chain, so a later match overwrites an
			// earlier one. For example, iPhoneUnknown at width 1920 first gets 216.32 and then 128
			// from the iPhone5 check. If nothing matches, the inspector's inset stays.
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
			{
				Rect inset = GetComponent<GUITexture>().pixelInset;
				inset.x = -64f;
				inset.y = -64f;
				inset.width = 128f;
				inset.height = 128f;
				GetComponent<GUITexture>().pixelInset = inset;
			}
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
			{
				Rect inset = GetComponent<GUITexture>().pixelInset;
				// Each offset is minus half the size (216.32 / 2 = 108.16), so the crosshair stays
				// centred.
				inset.x = -108.16f;
				inset.y = -108.16f;
				inset.width = 216.32f;
				inset.height = 216.32f;
				GetComponent<GUITexture>().pixelInset = inset;
			}
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
			{
				Rect inset = GetComponent<GUITexture>().pixelInset;
				inset.x = -74.88f;
				inset.y = -74.88f;
				inset.width = 149.76f;
				inset.height = 149.76f;
				GetComponent<GUITexture>().pixelInset = inset;
			}
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || iPhoneSettings.generation == iPhoneGeneration.iPhoneUnknown || Screen.width == 1136)
			{
				Rect inset = GetComponent<GUITexture>().pixelInset;
				inset.x = -64f;
				inset.y = -64f;
				inset.width = 128f;
				inset.height = 128f;
				GetComponent<GUITexture>().pixelInset = inset;
			}
			if (Screen.width == 1024)
			{
				Rect inset = GetComponent<GUITexture>().pixelInset;
				inset.x = -64f;
				inset.y = -64f;
				inset.width = 128f;
				inset.height = 128f;
				GetComponent<GUITexture>().pixelInset = inset;
			}
			// Any width of 2000 or more gets a size here. Width 2732 gets 426.752 and every other
			// such width gets 256.
			if (!(Screen.width < 2000))
			{
				if (Screen.width == 2732)
				{
					Rect inset = GetComponent<GUITexture>().pixelInset;
					inset.x = -213.376f;
					inset.y = -213.376f;
					inset.width = 426.752f;
					inset.height = 426.752f;
					GetComponent<GUITexture>().pixelInset = inset;
				}
				else
				{
					Rect inset = GetComponent<GUITexture>().pixelInset;
					inset.x = -128f;
					inset.y = -128f;
					inset.width = 256f;
					inset.height = 256f;
					GetComponent<GUITexture>().pixelInset = inset;
				}
			}
		}
		GetComponent<GUITexture>().texture = cross_active_tex;
		if (PlayerPrefs.GetString("vehicle") == "cobra")
		{
			cobra_chopper = true;
		}
		else
		{
			cobra_chopper = false;
		}
	}
	public virtual void Update()
	{
		// FLIR is checked before the cockpit. In FLIR view the crosshair is white, or black for
		// the cobra; in the cockpit it is green. Without the targeting flag it is hidden.
		if (target_helfires.cross_active && Flir_script.inFlir)
		{
			if (!cobra_chopper)
			{
				GetComponent<GUITexture>().enabled = true;
				GetComponent<GUITexture>().color = Color.white;
			}
			else
			{
				GetComponent<GUITexture>().enabled = true;
				GetComponent<GUITexture>().color = Color.black;
			}
		}
		else if (target_helfires.cross_active && Flir_script.inCockpit)
		{
			GetComponent<GUITexture>().enabled = true;
			GetComponent<GUITexture>().color = Color.green;
		}
		else
		{
			GetComponent<GUITexture>().enabled = false;
		}
	}
}
