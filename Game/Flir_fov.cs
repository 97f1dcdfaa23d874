/*
 * Toggles a FLIR camera between a 20-degree and a 4-degree field of view when its on-screen button
 * is clicked, and shows that button only while Flir_script.inFlir is true. Awake resets the shared
 * wide flag and the wide view, Start sizes the square button to the screen, and Update then flips
 * the flag and the view together on each click that hits the button.
 */
using System;
using UnityEngine;

[Serializable]
public class Flir_fov : MonoBehaviour
{
	/// <summary>
	/// Shared across instances; true means the 20-degree view is active.
	/// </summary>
	[NonSerialized]
	public static bool wide;

	public Texture2D fov_btn;

	public Camera flir_camera;

	public virtual void Start()
	{
		// Branch order matters: a 2208-wide screen gets 200, not 169, even on an iPhone 6 Plus.
		// Rect is a struct, so each inset is copied, changed and assigned back.
		if (UnityEngine.Screen.width > 2000)
		{
			Rect pixelInset = guiTexture.pixelInset;
			pixelInset.width = 200;
			guiTexture.pixelInset = pixelInset;
			Rect rect = guiTexture.pixelInset;
			rect.height = 200;
			guiTexture.pixelInset = rect;
		}
		else if (UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || UnityEngine.Screen.width == 1920)
		{
			Rect pixelInset1 = guiTexture.pixelInset;
			pixelInset1.width = 169f;
			guiTexture.pixelInset = pixelInset1;
			Rect rect1 = guiTexture.pixelInset;
			rect1.height = 169f;
			guiTexture.pixelInset = rect1;
		}
		else if (UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPhone6 || UnityEngine.Screen.width == 1334)
		{
			Rect rect2 = guiTexture.pixelInset;
			rect2.width = 117f;
			guiTexture.pixelInset = rect2;
			Rect rect3 = guiTexture.pixelInset;
			rect3.height = 117f;
			guiTexture.pixelInset = rect3;
		}
		else if (UnityEngine.Screen.width == 1024)
		{
			Rect pixelInset2 = guiTexture.pixelInset;
			pixelInset2.width = 100;
			guiTexture.pixelInset = pixelInset2;
			Rect rect4 = guiTexture.pixelInset;
			rect4.height = 100;
			guiTexture.pixelInset = rect4;
		}
		else
		{
			Rect pixelInset3 = guiTexture.pixelInset;
			pixelInset3.width = 100;
			guiTexture.pixelInset = pixelInset3;
			Rect rect5 = guiTexture.pixelInset;
			rect5.height = 100;
			guiTexture.pixelInset = rect5;
		}
	}

	public virtual void Awake()
	{
		Flir_fov.wide = true;
		flir_camera.fieldOfView = 20f;
	}

	public virtual void Update()
	{
		if (!Flir_script.inFlir)
		{
			guiTexture.enabled = false;
		}
		else
		{
			guiTexture.enabled = true;
			guiTexture.texture = fov_btn;
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(UnityEngine.Input.mousePosition))
			{
				if (Flir_fov.wide)
				{
					flir_camera.fieldOfView = 4f;
					Flir_fov.wide = false;
				}
				else
				{
					flir_camera.fieldOfView = 20f;
					Flir_fov.wide = true;
				}
			}
		}
	}
}
