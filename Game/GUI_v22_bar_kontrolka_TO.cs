/*
 * Shows one status bar whose colour follows the static ready flag. Awake assigns the texture,
 * stores the scene colour and clears the flag. Start then sizes the bar once from the screen width
 * or the device generation. Update hides the bar while Flir_script.inFlir is set and otherwise
 * recolours it every frame. Because Awake clears ready, ready has to be set after this object
 * wakes.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_v22_bar_kontrolka_TO : MonoBehaviour
{
	public Texture2D tex;

	/// <summary>
	/// Static, so every instance shares one value that other scripts can set directly.
	/// GUI_v22_bar_kontrolka_VERTI keeps its own separate flag of the same name.
	/// </summary>
	[NonSerialized]
	public static bool ready;

	private Color defaultColor;

	public virtual void Start()
	{
		// pixelInset returns a Rect copy, so each field is changed on a local copy and then
		// written back. The 10 by 50 size set first stays in effect when no branch below matches.
		Rect inset = guiTexture.pixelInset;
		inset.width = 10f;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = 50f;
		guiTexture.pixelInset = inset;
		// Branches are tested top to bottom and only the first match applies. Any screen wider
		// than 2000 pixels lands here whatever its generation, while a 1920-wide screen falls
		// through to the next test. Inside this branch y equals the bar height, either 135 or 100.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			if (Screen.width == 2732)
			{
				inset = guiTexture.pixelInset;
				inset.width = 27f;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.height = 135f;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.y = 135f;
				guiTexture.pixelInset = inset;
			}
			else
			{
				inset = guiTexture.pixelInset;
				inset.width = 20f;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.height = 100f;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.y = 100f;
				guiTexture.pixelInset = inset;
			}
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
		{
			inset = guiTexture.pixelInset;
			inset.width = 16.9f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 59.15f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.x = 10f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = 84.5f;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
		{
			inset = guiTexture.pixelInset;
			inset.width = 11.7f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 40.95f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = 58.5f;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen || Screen.width == 1024)
		{
			inset = guiTexture.pixelInset;
			inset.width = 10f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 50f;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			inset = guiTexture.pixelInset;
			inset.width = 10f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 48f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = 45.454544f;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			inset = guiTexture.pixelInset;
			inset.width = 10f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 40f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = 45.454544f;
			guiTexture.pixelInset = inset;
		}
	}

	public virtual void Awake()
	{
		guiTexture.texture = tex;
		this.guiTexture.enabled = true;
		defaultColor = guiTexture.color;
		ready = false;
	}

	public virtual void Update()
	{
		// The early return skips recolouring while the bar is hidden. The current ready state is
		// applied on the first visible frame after the flag clears.
		if (Flir_script.inFlir)
		{
			this.guiTexture.enabled = false;
			return;
		}
		this.guiTexture.enabled = true;
		if (ready)
		{
			ChangeColorGreen();
		}
		else
		{
			ChangeColorRed();
		}
	}

	public virtual void ChangeColorGreen()
	{
		// Restores the colour stored in Awake rather than setting a fixed green.
		guiTexture.color = defaultColor;
	}

	public virtual void ChangeColorRed()
	{
		guiTexture.color = new Color(1f, 0f, 0f, 0.7f);
	}
}
