/*
 * Draws the missile count from Create_missile.helfire_number. The label depends on the vehicle
 * saved in PlayerPrefs. The static apache flag set here is also read by Text_gun. Cockpit text
 * hides after a crash; other views always show it.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_hellfire : MonoBehaviour
{
	public TextMesh Text;

	[NonSerialized]
	public static string gunCount;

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
		// Three vehicle values get the Hellfire labels; every other value, including a missing
		// key, gets "Missiles" and leaves napis_velky null.
		if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "cobra" || PlayerPrefs.GetString("vehicle") == "kiowa")
		{
			apache = true;
			napis_velky = "HELL";
			napis = "Hellfire";
		}
		else
		{
			apache = false;
			napis = "Missiles";
		}
		// Awake runs before Start, so the color is set before the size is scaled there.
		base.renderer.material.color = new Color(0f, 1f, 0f, 2f);
	}

	public virtual void Update()
	{
		if (Flir_script.inCockpit)
		{
			if (!helicopter_script.crashedHelicopter)
			{
				// The renderer is enabled only when it is off, so it is not written again every
				// frame.
				if (!base.renderer.enabled)
				{
					base.renderer.enabled = true;
				}
				if (apache)
				{
					// For example, an apache with 4 missiles shows "HELL: 4" in the cockpit and
					// "Hellfire: 4" in other views.
					gunCount = napis_velky + ": " + Create_missile.helfire_number;
				}
				else
				{
					gunCount = napis + ": " + Create_missile.helfire_number;
				}
				Text.text = gunCount;
			}
			else if (base.renderer.enabled)
			{
				base.renderer.enabled = false;
			}
		}
		else
		{
			if (!base.renderer.enabled)
			{
				base.renderer.enabled = true;
			}
			gunCount = napis + ": " + Create_missile.helfire_number;
			Text.text = gunCount;
		}
	}
}
