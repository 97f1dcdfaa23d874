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
		if (UnityEngine.Screen.width > 2000 || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			int num = 840;
			Rect pixelInset = guiTexture.pixelInset;
			pixelInset.x = num;
			guiTexture.pixelInset = pixelInset;
			int top = -760;
			Rect rect = guiTexture.pixelInset;
			rect.y = top;
			guiTexture.pixelInset = rect;
			int width = 200;
			Rect pixelInsetW = guiTexture.pixelInset;
			pixelInsetW.width = width;
			guiTexture.pixelInset = pixelInsetW;
			int height = 200;
			Rect rectH = guiTexture.pixelInset;
			rectH.height = height;
			guiTexture.pixelInset = rectH;
		}
		else if (UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			int single = 420;
			Rect pixelInset1 = guiTexture.pixelInset;
			pixelInset1.x = single;
			guiTexture.pixelInset = pixelInset1;
			int num2 = -280;
			Rect rect1 = guiTexture.pixelInset;
			rect1.y = num2;
			guiTexture.pixelInset = rect1;
			int width1 = 100;
			Rect pixelInset2 = guiTexture.pixelInset;
			pixelInset2.width = width1;
			guiTexture.pixelInset = pixelInset2;
			int height1 = 100;
			Rect rect2 = guiTexture.pixelInset;
			rect2.height = height1;
			guiTexture.pixelInset = rect2;
		}
		else if (UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPhone5)
		{
			int single1 = 450;
			Rect rect3 = guiTexture.pixelInset;
			rect3.x = single1;
			guiTexture.pixelInset = rect3;
			int num3 = -310;
			Rect rect4 = guiTexture.pixelInset;
			rect4.y = num3;
			guiTexture.pixelInset = rect4;
			int width2 = 128;
			Rect pixelInset3 = guiTexture.pixelInset;
			pixelInset3.width = width2;
			guiTexture.pixelInset = pixelInset3;
			int height2 = 128;
			Rect rect5 = guiTexture.pixelInset;
			rect5.height = height2;
			guiTexture.pixelInset = rect5;
		}
		else if (UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPhone4 || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPhone4S || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen)
		{
			int single2 = 360;
			Rect pixelInset4 = guiTexture.pixelInset;
			pixelInset4.x = single2;
			guiTexture.pixelInset = pixelInset4;
			int num4 = -310;
			Rect rect6 = guiTexture.pixelInset;
			rect6.y = num4;
			guiTexture.pixelInset = rect6;
			int width3 = 128;
			Rect pixelInset5 = guiTexture.pixelInset;
			pixelInset5.width = width3;
			guiTexture.pixelInset = pixelInset5;
			int height3 = 128;
			Rect rect7 = guiTexture.pixelInset;
			rect7.height = height3;
			guiTexture.pixelInset = rect7;
		}
	}
	
	public virtual void Awake()
	{
		useGUILayout = false;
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
