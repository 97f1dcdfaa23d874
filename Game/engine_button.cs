/*
 * A tap button that toggles the engine, keeping its state in static flags. Awake resets shared
 * state on load: the crash, game-over and FLIR flags, and paka.hodnota to 0.33. Start sizes and
 * places the button for the screen or device. Update shows the button only when there is no game
 * over, no crash and the FLIR view is off. It must also be below the paka.hodnota and altitude
 * cutoffs. Taps on the button flip engineOff and the related flags.
 */
using UnityEngine;

using System;




[Serializable]
public class engine_button : MonoBehaviour
{
	public Texture2D Off_texture;
	public Texture2D On_texture;
	[NonSerialized]
	public static bool engineOff;
	[NonSerialized]
	public static bool starting;
	[NonSerialized]
	public static bool rotationTurningOff;
	public AudioSource startUp_sound;
	public virtual void Awake()
	{
		useGUILayout = false;
		GetComponent<GUITexture>().enabled = true;
		GetComponent<GUITexture>().texture = On_texture;
		engineOff = false;
		starting = false;
		rotationTurningOff = false;
		helicopter_script.crashedHelicopter = false;
		GUI_GameOver.gameOver = false;
		Flir_script.inFlir = false;
		// Set to 0.33, below the 0.35 cutoff in Update, so the button can show from the first
		// frame if altitude is under 10.
		paka.hodnota = 0.33f;
	}
	public virtual void Start()
	{
		// This is an else-if chain, so the first match wins and wide screens (over 2000) are
		// tested first. Devices that match nothing keep the inspector's position and inset.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			Vector3 position = transform.position;
			position.y = 0.8f;
			transform.position = position;
			Rect inset = GetComponent<GUITexture>().pixelInset;
			inset.width = 160f;
			inset.height = 160f;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
		{
			Vector3 position = transform.position;
			position.y = 0.8f;
			transform.position = position;
			Rect inset = GetComponent<GUITexture>().pixelInset;
			inset.width = 120f;
			inset.height = 120f;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
		{
			Vector3 position = transform.position;
			position.y = 0.82f;
			transform.position = position;
			Rect inset = GetComponent<GUITexture>().pixelInset;
			inset.width = 93.6f;
			inset.height = 93.6f;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		else if (Screen.width == 1024 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			Vector3 position = transform.position;
			position.y = 0.8f;
			transform.position = position;
			Rect inset = GetComponent<GUITexture>().pixelInset;
			inset.width = 80f;
			inset.height = 80f;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			Vector3 position = transform.position;
			position.y = 0.82f;
			transform.position = position;
			Rect inset = GetComponent<GUITexture>().pixelInset;
			inset.width = 80f;
			inset.height = 80f;
			GetComponent<GUITexture>().pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			Vector3 position = transform.position;
			position.y = 0.82f;
			transform.position = position;
			Rect inset = GetComponent<GUITexture>().pixelInset;
			inset.width = 80f;
			inset.height = 80f;
			GetComponent<GUITexture>().pixelInset = inset;
		}
	}
	public virtual void Update()
	{
		if (!GUI_GameOver.gameOver && !helicopter_script.crashedHelicopter)
		{
			// For example, hodnota 0.34 with vyskaInt 9 shows the button, while hodnota 0.35 or
			// vyskaInt 10 hides it.
			if (!(paka.hodnota >= 0.35f) && Dashboard_Gauges_Script.vyskaInt < 10)
			{
				if (!Flir_script.inFlir)
				{
					GetComponent<GUITexture>().enabled = true;
				}
				else
				{
					GetComponent<GUITexture>().enabled = false;
				}
				if (engineOff)
				{
					GetComponent<GUITexture>().texture = Off_texture;
					// A tap counts only in the frame the mouse goes down, inside the texture's
					// screen rect, and outside FLIR view.
					if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) && !Flir_script.inFlir)
					{
						// Starting sets starting and plays both the click and the start-up sound.
						engineOff = false;
						GetComponent<AudioSource>().Play();
						starting = true;
						startUp_sound.Play();
					}
				}
				else
				{
					GetComponent<GUITexture>().texture = On_texture;
					if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) && !Flir_script.inFlir)
					{
						// Stopping clears starting, raises rotationTurningOff and cuts the
						// start-up sound. This code never clears rotationTurningOff.
						engineOff = true;
						GetComponent<AudioSource>().Play();
						starting = false;
						rotationTurningOff = true;
						startUp_sound.Stop();
					}
				}
			}
			else
			{
				GetComponent<GUITexture>().enabled = false;
			}
		}
		else
		{
			GetComponent<GUITexture>().enabled = false;
		}
	}
}
