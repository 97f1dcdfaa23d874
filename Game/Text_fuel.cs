/*
 * Draws the fuel percentage on the HUD, taken from Dashboard_Gauges_Script.fuelPercent. In the
 * cockpit the text uses the HUD color and hides after a crash. In the third-person view it is
 * always green. In any other view the renderer is left as it was.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_fuel : MonoBehaviour
{
	public TextMesh Text;

	[NonSerialized]
	public static string fuelText;

	public virtual void Start()
	{
		// The text starts 2 units lower than it is placed in the scene.
		Vector3 position = base.transform.position;
		position.y -= 2;
		base.transform.position = position;
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1920)
		{
			// On screens 1920 pixels wide the size goes up by 49%, and on screens 1334 pixels wide
			// by 39%; any other size is kept.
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
			if (Flir_script.Apache)
			{
				// In the Apache the size is set to exactly 1 every frame, which replaces the
				// scaling done in Start.
				GetComponent<TextMesh>().characterSize = 1f;
			}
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
				// For example, a fuelPercent of 47.6 rounds to 48 and shows as "FUEL:  48 %".
				fuelText = "FUEL" + ":  " + Mathf.Round(Dashboard_Gauges_Script.fuelPercent) + " %";
				Text.text = fuelText;
			}
			else
			{
				base.renderer.enabled = false;
			}
		}
		else if (Flir_script.inThird)
		{
			base.renderer.material.color = new Color(0f, 1f, 0f, 2f);
			fuelText = "FUEL" + ":  " + Mathf.Round(Dashboard_Gauges_Script.fuelPercent) + " %";
			Text.text = fuelText;
			base.renderer.enabled = true;
		}
	}
}
