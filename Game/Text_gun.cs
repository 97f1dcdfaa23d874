/*
 * Draws the gun ammo count from apache_gun.bullet_amount. The cockpit text takes the HUD color and
 * is hidden after a crash. Any other view always shows green "Gun" text, even after a crash.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_gun : MonoBehaviour
{
	public TextMesh Text;

	[NonSerialized]
	public static string gunCount;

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

	public virtual void Update()
	{
		if (Flir_script.inCockpit)
		{
			if (!helicopter_script.crashedHelicopter)
			{
				base.renderer.enabled = true;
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
				// Text_hellfire.apache is set in that class's Awake from the saved vehicle choice.
				// When it is true, 120 rounds show as "CAN: 120".
				if (Text_hellfire.apache)
				{
					gunCount = "CAN" + ": " + apache_gun.bullet_amount;
				}
				else
				{
					gunCount = "Gun" + ": " + apache_gun.bullet_amount;
				}
				Text.text = gunCount;
			}
			else
			{
				base.renderer.enabled = false;
			}
		}
		else
		{
			// Outside the cockpit the text is always green with the "Gun" label, whichever vehicle
			// is flown.
			base.renderer.material.color = new Color(0f, 1f, 0f, 2f);
			base.renderer.enabled = true;
			gunCount = "Gun" + ": " + apache_gun.bullet_amount;
			Text.text = gunCount;
		}
	}
}
