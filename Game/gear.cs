/*
 * Drives the landing-gear toggle button. Awake puts the gear down and resets the shared flags, and
 * Start sizes and places the GUITexture for the device; Awake runs before Start. Update hides the
 * button in FLIR view and shows gearOn or gearOff by state. On a click it raises or lowers the
 * gear through the Animator. The static gearIsOn is the state that other scripts can read.
 */
using System;
using UnityEngine;

[Serializable]
public class gear : MonoBehaviour
{
	public Texture2D gearOff;

	public Texture2D gearOn;

	[NonSerialized]
	public static bool gearIsOn;

	[NonSerialized]
	public static bool goDown;

	[NonSerialized]
	public static bool goUp;

	public Animator anim;

	public AudioSource sound_GearUp;

	public AudioSource sound_GearDown;

	public virtual void Start()
	{
		// The checks run in order and the first match wins, so any screen wider than 2000 gets the
		// 160-pixel button whatever its generation. A screen that matches no branch keeps its
		// inspector size and position.
		if (
			(Screen.width > 2000)
			|| iPhoneSettings.generation == iPhoneGeneration.iPad3Gen
			|| iPhoneSettings.generation == iPhoneGeneration.iPad4Gen
		)
		{
			// Position is in screen-relative units, so y = 0.8 puts the button at 80% of the
			// screen height.
			Vector3 position = transform.position;
			position.y = 0.8f;
			transform.position = position;
			Rect inset = guiTexture.pixelInset;
			inset.width = 160;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 160;
			guiTexture.pixelInset = inset;
		}
		else
		{
			if (
				iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus
				|| Screen.width == 1920
			)
			{
				Vector3 position = transform.position;
				position.y = 0.8f;
				transform.position = position;
				Rect inset = guiTexture.pixelInset;
				inset.width = 120;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.height = 120;
				guiTexture.pixelInset = inset;
			}
			else
			{
				if (
					iPhoneSettings.generation == iPhoneGeneration.iPhone6
					|| Screen.width == 1334
				)
				{
					Vector3 position = transform.position;
					position.y = 0.82f;
					transform.position = position;
					Rect inset = guiTexture.pixelInset;
					inset.width = 93.6f;
					guiTexture.pixelInset = inset;
					inset = guiTexture.pixelInset;
					inset.height = 93.6f;
					guiTexture.pixelInset = inset;
				}
				else
				{
					if (
						(Screen.width == 1024)
						|| iPhoneSettings.generation == iPhoneGeneration.iPad2Gen
						|| iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen
					)
					{
						Vector3 position = transform.position;
						position.y = 0.8f;
						transform.position = position;
						Rect inset = guiTexture.pixelInset;
						inset.width = 80;
						guiTexture.pixelInset = inset;
						inset = guiTexture.pixelInset;
						inset.height = 80;
						guiTexture.pixelInset = inset;
					}
					else
					{
						if (
							iPhoneSettings.generation == iPhoneGeneration.iPhone5
							|| Screen.width == 1136
						)
						{
							Vector3 position = transform.position;
							position.y = 0.82f;
							transform.position = position;
							Rect inset = guiTexture.pixelInset;
							inset.width = 80;
							guiTexture.pixelInset = inset;
							inset = guiTexture.pixelInset;
							inset.height = 80;
							guiTexture.pixelInset = inset;
						}
						else
						{
							if (
								(iPhoneSettings.generation == iPhoneGeneration.iPhone4
								|| iPhoneSettings.generation == iPhoneGeneration.iPhone4S)
								|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen
								|| iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen
								|| Screen.width == 960
							)
							{
								Vector3 position = transform.position;
								position.y = 0.82f;
								transform.position = position;
								Rect inset = guiTexture.pixelInset;
								inset.width = 80;
								guiTexture.pixelInset = inset;
								inset = guiTexture.pixelInset;
								inset.height = 80;
								guiTexture.pixelInset = inset;
							}
						}
					}
				}
			}
		}
	}

	public virtual void Awake()
	{
		gearIsOn = true;
		goDown = false;
		goUp = false;
		guiTexture.enabled = true;
		guiTexture.texture = gearOn;
		// Both Animator bools start false, so no gear transition is requested at load.
		anim.SetBool("gearUp", false);
		anim.SetBool("gearDown", false);
	}

	public virtual void Update()
	{
		if (Flir_script.inFlir == false)
		{
			guiTexture.enabled = true;
			if (gearIsOn)
			{
				guiTexture.texture = gearOn;
				// A click always plays the attached AudioSource. The state changes only when the
				// ground distance is more than 1, so at a distance of 1 or less the gear stays as
				// it is.
				if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
				{
					audio.Play();
					if (!(Dashboard_Gauges_Script.groundHit.distance <= 1))
					{
						// Only one of the two bools is left true, so the Animator gets a single
						// direction.
						anim.SetBool("gearDown", false);
						anim.SetBool("gearUp", true);
						gearIsOn = false;
						sound_GearUp.Play();
					}
				}
			}
			else
			{
				guiTexture.texture = gearOff;
				if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
				{
					audio.Play();
					if (!(Dashboard_Gauges_Script.groundHit.distance <= 1))
					{
						anim.SetBool("gearUp", false);
						anim.SetBool("gearDown", true);
						gearIsOn = true;
						sound_GearDown.Play();
					}
				}
			}
		}
		else
		{
			guiTexture.enabled = false;
		}
	}
}
