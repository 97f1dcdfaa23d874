/*
 * Drives a touch button that switches a gun camera on and off through the shared inGun flag. Start
 * places and sizes the button for the detected device, Awake resets the flag and shows the button
 * with its camera icon, and Update keeps GunCamera's active state in step with inGun. A helicopter
 * crash clears the flag, and pausing or crashing hides the button so its taps are ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class Flir_script_gun : MonoBehaviour
{
	public Texture2D cameraBtn;

	[NonSerialized]
	public static bool inGun;

	public GameObject GunCamera;

	[NonSerialized]
	public static float currentDistance;

	public bool camIcon;

	[NonSerialized]
	public static bool FlirPossible;

	public virtual void Start()
	{
		// Devices that match no branch keep the inset set in the inspector; a screen wider than
		// 2000 pixels or a third- or fourth-generation iPad gets a 200-pixel button at 840, -760.
		if (UnityEngine.Screen.width > 2000 || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			Rect pixelInset = guiTexture.pixelInset;
			pixelInset.x = 840;
			guiTexture.pixelInset = pixelInset;
			Rect rect = guiTexture.pixelInset;
			rect.y = -760;
			guiTexture.pixelInset = rect;
			Rect pixelInsetW = guiTexture.pixelInset;
			pixelInsetW.width = 200;
			guiTexture.pixelInset = pixelInsetW;
			Rect rectH = guiTexture.pixelInset;
			rectH.height = 200;
			guiTexture.pixelInset = rectH;
		}
		else if (UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			Rect pixelInset1 = guiTexture.pixelInset;
			pixelInset1.x = 420;
			guiTexture.pixelInset = pixelInset1;
			Rect rect1 = guiTexture.pixelInset;
			rect1.y = -280;
			guiTexture.pixelInset = rect1;
			Rect pixelInset2 = guiTexture.pixelInset;
			pixelInset2.width = 100;
			guiTexture.pixelInset = pixelInset2;
			Rect rect2 = guiTexture.pixelInset;
			rect2.height = 100;
			guiTexture.pixelInset = rect2;
		}
		else if (UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPhone5)
		{
			Rect rect3 = guiTexture.pixelInset;
			rect3.x = 450;
			guiTexture.pixelInset = rect3;
			Rect rect4 = guiTexture.pixelInset;
			rect4.y = -310;
			guiTexture.pixelInset = rect4;
			Rect pixelInset3 = guiTexture.pixelInset;
			pixelInset3.width = 128;
			guiTexture.pixelInset = pixelInset3;
			Rect rect5 = guiTexture.pixelInset;
			rect5.height = 128;
			guiTexture.pixelInset = rect5;
		}
		else if (UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPhone4 || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPhone4S || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen)
		{
			Rect pixelInset4 = guiTexture.pixelInset;
			pixelInset4.x = 360;
			guiTexture.pixelInset = pixelInset4;
			Rect rect6 = guiTexture.pixelInset;
			rect6.y = -310;
			guiTexture.pixelInset = rect6;
			Rect pixelInset5 = guiTexture.pixelInset;
			pixelInset5.width = 128;
			guiTexture.pixelInset = pixelInset5;
			Rect rect7 = guiTexture.pixelInset;
			rect7.height = 128;
			guiTexture.pixelInset = rect7;
		}
	}
	
	public virtual void Awake()
	{
		useGUILayout = false;
		// Every load starts with the gun camera off and audio at full volume.
		Flir_script_gun.inGun = false;
		this.camIcon = true;
		AudioListener.volume = 1f;
		guiTexture.enabled = true;
		guiTexture.texture = this.cameraBtn;
	}

	public virtual void Update()
	{
		if (!Flir_script_gun.inGun)
		{
			GunCamera.active = false;
		}
		else
		{
			GunCamera.active = true;
			// A crash clears the flag here, so the camera is deactivated on the next frame.
			if (helicopter_script.crashedHelicopter)
			{
				Flir_script_gun.inGun = false;
			}
		}
		if (Pause_script.pauseValue || helicopter_script.crashedHelicopter)
		{
			guiTexture.enabled = false;
		}
		else
		{
			guiTexture.enabled = true;
			// Only touches that begin this frame on the button count; each one flips inGun, so two
			// such touches in the same frame cancel out.
			foreach (Touch touch in UnityEngine.Input.touches)
			{
				if (touch.phase != TouchPhase.Began || !guiTexture.HitTest(touch.position))
				{
					continue;
				}
				if (!Flir_script_gun.inGun)
				{
					Flir_script_gun.inGun = true;
				}
				else
				{
					Flir_script_gun.inGun = false;
				}
			}
		}
	}
}
