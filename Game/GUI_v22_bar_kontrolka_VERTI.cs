/*
 * Drives a second status bar with the same life cycle as GUI_v22_bar_kontrolka_TO but with its own
 * static ready flag. Awake loads the texture, keeps the scene colour and clears the flag. Start
 * picks a size once per device, and Update hides the bar during Flir_script.inFlir or recolours it
 * every frame from ready. Most size branches pin the bar to y 0.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_v22_bar_kontrolka_VERTI : MonoBehaviour
{
	public Texture2D tex;

	/// <summary>
	/// Shared by every instance. Awake resets it to false, so any value written before this object
	/// wakes is lost.
	/// </summary>
	[NonSerialized]
	public static bool ready;

	private Color defaultColor;

	public virtual void Start()
	{
		// The 10 by 50 defaults apply if no branch matches. Each edit goes through a local copy
		// because pixelInset hands back a Rect by value.
		Rect inset = guiTexture.pixelInset;
		inset.width = 10f;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = 50f;
		guiTexture.pixelInset = inset;
		// Branch order decides the size, because width above 2000 is tested before generation. A
		// 2732-wide screen gets 27 by 135, and any other wide screen gets 20 by 100.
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
				inset.y = 0f;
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
				inset.y = 0f;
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
			inset.y = 0f;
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
			inset.y = 0f;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen || Screen.width == 1024)
		{
			// This is the only branch that leaves y as set in the scene; every other branch sets y
			// to 0.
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
			inset.y = 0f;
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
			inset.y = 0f;
			guiTexture.pixelInset = inset;
		}
	}

	public virtual void Awake()
	{
		guiTexture.texture = tex;
		this.guiTexture.enabled = true;
		// This is read before Update ever tints the bar, so ChangeColorGreen can later return to
		// this scene colour.
		defaultColor = guiTexture.color;
		ready = false;
	}

	public virtual void Update()
	{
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
		guiTexture.color = defaultColor;
	}

	public virtual void ChangeColorRed()
	{
		guiTexture.color = new Color(1f, 0f, 0f, 0.7f);
	}
}
