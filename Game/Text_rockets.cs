/*
 * Draws the rocket count from apache_rockets.bullet_amount with a label chosen from the vehicle
 * saved in PlayerPrefs. Cockpit text uses the HUD color and hides after a crash. The third-person
 * view is always green. Other views leave the renderer unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_rockets : MonoBehaviour
{
	public TextMesh Text;

	[NonSerialized]
	public static string gunCount;

	private bool apache;

	private string napis_velky;

	private string napis;

	public virtual void Start()
	{
		// On screens 1920 pixels wide the size goes up by 49%, and on screens 1334 pixels wide by
		// 39%.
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
		// Only two vehicle values get the Hydra labels, and apache here is this class's own
		// private flag, not Text_hellfire's static one.
		if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "kiowa")
		{
			apache = true;
			napis_velky = "HYDRA";
			napis = "Hydra";
		}
		else
		{
			apache = false;
			napis = "Rockets";
		}
	}

	public virtual void Update()
	{
		if (Flir_script.inCockpit)
		{
			if (!helicopter_script.crashedHelicopter)
			{
				base.renderer.enabled = true;
				// hudColor 1 is green, 2 is red and 3 is yellow; any other value keeps the last
				// color.
				if (HUD_color.hudColor == 1)
				{
					base.renderer.material.color = new Color(0f, 1f, 0f, 2f);
				}
				if (HUD_color.hudColor == 2)
				{
					base.renderer.material.color = new Color(1f, 0f, 0f, 1f);
				}
				if (HUD_color.hudColor == 3)
				{
					base.renderer.material.color = Color.yellow;
				}
				if (apache)
				{
					// For example, a kiowa with 12 rockets shows "HYDRA: 12" in the cockpit and
					// "Hydra: 12" in third person; other vehicles show "Rockets: 12".
					gunCount = napis_velky + ": " + apache_rockets.bullet_amount;
				}
				else
				{
					gunCount = napis + ": " + apache_rockets.bullet_amount;
				}
				Text.text = gunCount;
			}
			else
			{
				base.renderer.enabled = false;
			}
		}
		else if (Flir_script.inThird)
		{
			// In third person the label is always napis and the text stays visible even after a
			// crash.
			base.renderer.material.color = new Color(0f, 1f, 0f, 2f);
			base.renderer.enabled = true;
			gunCount = napis + ": " + apache_rockets.bullet_amount;
			Text.text = gunCount;
		}
	}
}
