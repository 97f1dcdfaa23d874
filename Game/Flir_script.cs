/*
 * Cycles the helicopter view through third person, cockpit and FLIR on each tap of its GUI button,
 * keeping the mode in the static flags inThird, inCockpit and inFlir that other scripts read.
 * Awake puts each run in third person and sets the Apache and ka50 flags from the saved vehicle,
 * Start sizes the button for known screen widths, and Update first applies the crash, pause and
 * text-camera rules and then handles taps. In the tutorial scene, GUI_FLIR_tutorial can lock the
 * view back to third person and hide the button.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Flir_script : MonoBehaviour
{
	[NonSerialized]
	public static bool stmivani = true;

	public Texture2D cameraBtn;

	[NonSerialized]
	public static bool inFlir;

	[NonSerialized]
	public static bool inCockpit;

	[NonSerialized]
	public static bool inThird;

	public GameObject CockpitCamera;

	public GameObject CockpitCameraModel;

	public GameObject ThirdPersonCamera;

	public GameObject FlirCamera;

	[NonSerialized]
	public static float currentDistance;

	public bool camIcon;

	[NonSerialized]
	public static bool FlirPossible;

	public GameObject TextCamera;

	[NonSerialized]
	public static bool Apache;

	[NonSerialized]
	public static bool ka50;

	private bool flir_tutorial;

	private bool disable_btn;

	public virtual void Start()
	{
		// Rect is a struct, so each size change copies pixelInset, edits it and assigns it back.
		// Width 2732 gets 266.8, other widths above 2000 get 200, 1920 gets 169, 1334 gets 117,
		// and 1024, 1136 or 960 get 100; any other width keeps the inset set in the scene.
		if (UnityEngine.Screen.width > 2000)
		{
			if (UnityEngine.Screen.width == 2732)
			{
				Rect pixelInset = guiTexture.pixelInset;
				pixelInset.width = 266.8f;
				guiTexture.pixelInset = pixelInset;
				Rect rect = guiTexture.pixelInset;
				rect.height = 266.8f;
				guiTexture.pixelInset = rect;
				return;
			}
			Rect pixelInset1 = guiTexture.pixelInset;
			pixelInset1.width = 200;
			guiTexture.pixelInset = pixelInset1;
			Rect rect1 = guiTexture.pixelInset;
			rect1.height = 200;
			guiTexture.pixelInset = rect1;
		}
		else if (UnityEngine.Screen.width == 1920)
		{
			Rect pixelInset2 = guiTexture.pixelInset;
			pixelInset2.width = 169f;
			guiTexture.pixelInset = pixelInset2;
			Rect rect2 = guiTexture.pixelInset;
			rect2.height = 169f;
			guiTexture.pixelInset = rect2;
		}
		else if (UnityEngine.Screen.width == 1334)
		{
			Rect rect3 = guiTexture.pixelInset;
			rect3.width = 117f;
			guiTexture.pixelInset = rect3;
			Rect rect4 = guiTexture.pixelInset;
			rect4.height = 117f;
			guiTexture.pixelInset = rect4;
		}
		else if (UnityEngine.Screen.width == 1024)
		{
			Rect pixelInset3 = guiTexture.pixelInset;
			pixelInset3.width = 100;
			guiTexture.pixelInset = pixelInset3;
			Rect rect5 = guiTexture.pixelInset;
			rect5.height = 100;
			guiTexture.pixelInset = rect5;
		}
		else if (UnityEngine.Screen.width == 1136)
		{
			Rect pixelInset4 = guiTexture.pixelInset;
			pixelInset4.width = 100;
			guiTexture.pixelInset = pixelInset4;
			Rect rect6 = guiTexture.pixelInset;
			rect6.height = 100;
			guiTexture.pixelInset = rect6;
		}
		else if (UnityEngine.Screen.width == 960)
		{
			Rect pixelInset5 = guiTexture.pixelInset;
			pixelInset5.width = 100;
			guiTexture.pixelInset = pixelInset5;
			Rect rect7 = guiTexture.pixelInset;
			rect7.height = 100;
			guiTexture.pixelInset = rect7;
		}
	}
	
	public virtual void Awake()
	{
		// The LO_ name is the low-resolution load of the same scene, as Menu_controls builds it.
		if (Application.loadedLevelName == "Level_11_apache_tutorial" || Application.loadedLevelName == "LO_Level_11_apache_tutorial")
		{
			this.flir_tutorial = true;
		}
		else
		{
			this.flir_tutorial = false;
		}
		// Statics persist between scene loads, so each run starts in third person with FLIR
		// allowed and both other cameras disabled.
		Flir_script.FlirPossible = true;
		Flir_script.inThird = true;
		Flir_script.inFlir = false;
		Flir_script.inCockpit = false;
		this.camIcon = true;
		FlirCamera.camera.enabled = false;
		CockpitCamera.camera.enabled = false;
		TextCamera = GameObject.Find("Text_camera");
		if (PlayerPrefs.GetString("vehicle") == "ka50")
		{
			Flir_script.ka50 = true;
		}
		else
		{
			Flir_script.ka50 = false;
		}
		UnityEngine.AudioListener.volume = 1f;
		guiTexture.enabled = true;
		guiTexture.texture = this.cameraBtn;
		// Apache covers four vehicle strings; it and ka50 choose the TextCamera rule in Update,
		// and any other vehicle shows the text camera whenever the button is visible.
		if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "cobra" || PlayerPrefs.GetString("vehicle") == "kiowa" || PlayerPrefs.GetString("vehicle") == "tiger")
		{
			Flir_script.Apache = true;
		}
		else
		{
			Flir_script.Apache = false;
		}
	}

	public virtual void Update()
	{
		if (ThirdPersonCamera.active)
		{
			CockpitCamera.active = false;
			FlirCamera.active = false;
		}
		if (!Flir_script.inCockpit || helicopter_script.crashedHelicopter)
		{
			CockpitCameraModel.active = false;
		}
		else
		{
			CockpitCameraModel.active = true;
		}
		// A crash forces third person every frame, and the pause check below then skips tap
		// handling, so the view cannot leave third person.
		if (helicopter_script.crashedHelicopter)
		{
			Flir_script.inThird = true;
			CockpitCamera.active = false;
			FlirCamera.active = false;
			ThirdPersonCamera.active = true;
			ThirdPersonCamera.camera.enabled = true;
		}
		// disable_btn comes from the tutorial block at the end of the previous frame; while any of
		// these holds, the button and text camera are hidden and no tap is read.
		if (Pause_script.pauseValue || helicopter_script.crashedHelicopter || this.disable_btn)
		{
			guiTexture.enabled = false;
			TextCamera.active = false;
		}
		else
		{
			guiTexture.enabled = true;
			if (Flir_script.Apache)
			{
				if (Flir_script.inThird)
				{
					TextCamera.active = true;
				}
				else
				{
					TextCamera.active = false;
				}
			}
			else if (Flir_script.ka50)
			{
				if (Flir_script.inFlir)
				{
					TextCamera.active = false;
				}
				else
				{
					TextCamera.active = true;
				}
			}
			else
			{
				TextCamera.active = true;
			}
			// Only touches that begin this frame inside the button count, each once, so two such
			// taps in one frame advance two steps, e.g. third person to cockpit to FLIR.
			foreach (Touch touch in UnityEngine.Input.touches)
			{
				if (touch.phase != TouchPhase.Began || !guiTexture.HitTest(touch.position) || !Flir_script.FlirPossible)
				{
					continue;
				}
				if (Flir_script.inThird)
				{
					// Listener volume follows the mode: 0.2 in cockpit, 0.15 in FLIR and back to 1
					// in third person.
					UnityEngine.AudioListener.volume = 0.2f;
					ThirdPersonCamera.active = false;
					CockpitCamera.active = true;
					CockpitCamera.camera.enabled = true;
					CockpitCameraModel.active = true;
					Flir_script.inCockpit = true;
					Flir_script.inThird = false;
					Flir_script.inFlir = false;
					Cockpit_Look.vycentrovat = true;
					if (Flir_script.Apache)
					{
						TextCamera.active = false;
					}
					if (Texture_change.noc)
					{
						audio.Play();
					}
				}
				else if (Flir_script.inCockpit)
				{
					UnityEngine.AudioListener.volume = 0.15f;
					CockpitCamera.active = false;
					FlirCamera.active = true;
					FlirCamera.camera.enabled = true;
					Flir_script.inFlir = true;
					Flir_script.stmivani = false;
					Flir_script.inCockpit = false;
					Flir_script.inThird = false;
					Cockpit_Look_HUD.doKokpitu = true;
					Cockpit_Look.vycentrovat = true;
					if (Flir_script.Apache)
					{
						TextCamera.active = false;
					}
				}
				else if (Flir_script.inFlir)
				{
					// The ground-hit distance is stored as the view leaves FLIR for third person.
					Flir_script.currentDistance = Dashboard_Gauges_Script.groundHit.distance;
					UnityEngine.AudioListener.volume = 1f;
					FlirCamera.active = false;
					ThirdPersonCamera.active = true;
					ThirdPersonCamera.camera.enabled = true;
					Flir_script.inThird = true;
					Flir_script.inFlir = false;
					Flir_script.inCockpit = false;
					Cockpit_Look.vycentrovat = true;
					if (Flir_script.Apache)
					{
						TextCamera.active = true;
					}
					// MouseLook.calibrateFlir is requested only when target_helfires.locked is
					// false.
					if (!target_helfires.locked)
					{
						MouseLook.calibrateFlir = true;
					}
				}
			}
		}
		if (this.flir_tutorial)
		{
			// This runs after tap handling, so while pause_camera_switch is set it overrides any
			// tap made this frame and forces third person with the cockpit and FLIR cameras off.
			if (!GUI_FLIR_tutorial.pause_camera_switch)
			{
				this.disable_btn = false;
				guiTexture.enabled = true;
			}
			else
			{
				this.disable_btn = true;
				guiTexture.enabled = false;
				Flir_script.inThird = true;
				Flir_script.inCockpit = false;
				Flir_script.inFlir = false;
				ThirdPersonCamera.active = true;
				CockpitCamera.active = false;
				CockpitCamera.camera.enabled = false;
				CockpitCameraModel.active = false;
				FlirCamera.active = false;
				FlirCamera.camera.enabled = false;
			}
		}
	}

	/// <summary>
	/// Coroutine that, after 0.1 s, returns to third person the way the FLIR branch of Update does,
	/// but leaves listener volume and currentDistance untouched.
	/// </summary>
	public virtual IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.1f);
		FlirCamera.active = false;
		ThirdPersonCamera.active = true;
		ThirdPersonCamera.camera.enabled = true;
		Flir_script.inThird = true;
		Flir_script.inFlir = false;
		Flir_script.inCockpit = false;
		yield return null;
	}
}
