/*
 * Draws the gun ammo count from oh6_gun.bullet_amount in green in every view. The text hides once
 * the helicopter crashes.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_gun_oh6 : MonoBehaviour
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
		if (!helicopter_script.crashedHelicopter)
		{
			base.renderer.enabled = true;
			base.renderer.material.color = new Color(0f, 1f, 0f, 2f);
			// For example, 250 rounds show as "Gun: 250".
			gunCount = "Gun" + ": " + oh6_gun.bullet_amount;
			Text.text = gunCount;
		}
		else
		{
			base.renderer.enabled = false;
		}
	}
}
