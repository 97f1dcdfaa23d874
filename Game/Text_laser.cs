/*
 * Shows the time value Homing_artillery.cas with one decimal, in white, while the FLIR view is on.
 * The text appears only after Create_missile_artillery.justFired is set and hides again after a
 * crash or outside FLIR.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_laser : MonoBehaviour
{
	public TextMesh Text;

	[NonSerialized]
	public static string count;

	[NonSerialized]
	public static bool apache;

	private string napis_velky;

	private string napis;

	public virtual void Start()
	{
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1920)
		{
			GetComponent<TextMesh>().characterSize = GetComponent<TextMesh>().characterSize * 1.49f;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4S || Screen.width == 1334)
		{
			GetComponent<TextMesh>().characterSize = GetComponent<TextMesh>().characterSize * 1.39f;
		}
	}

	public virtual void Awake()
	{
		// Every vehicle, listed or not, gets empty label strings, and Update does not read them.
		if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "cobra" || PlayerPrefs.GetString("vehicle") == "kiowa")
		{
			apache = true;
			napis_velky = string.Empty;
			napis = string.Empty;
		}
		else
		{
			apache = false;
			napis = string.Empty;
		}
		// Awake runs before Start, so the white color is set before the size is scaled there.
		base.renderer.material.color = new Color(1f, 1f, 1f, 2f);
	}

	public virtual void Update()
	{
		if (Flir_script.inFlir)
		{
			// Both conditions are checked every frame, so the text hides as soon as justFired
			// clears.
			if (!helicopter_script.crashedHelicopter && Create_missile_artillery.justFired)
			{
				if (!base.renderer.enabled)
				{
					base.renderer.enabled = true;
				}
				if (apache)
				{
					// F1 rounds to one decimal, so 3.456 shows as "3.5".
					count = Homing_artillery.cas.ToString("F1");
				}
				else
				{
					count = Homing_artillery.cas.ToString("F1");
				}
				Text.text = count;
			}
			else if (base.renderer.enabled)
			{
				base.renderer.enabled = false;
			}
		}
		else
		{
			// Outside FLIR the text is always hidden, whatever justFired holds.
			base.renderer.enabled = false;
		}
	}
}
