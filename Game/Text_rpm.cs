/*
 * Shows rotor RPM from Dashboard_Gauges_Script.rpmInt only in the cockpit view, and hides it after
 * a crash or in any other view.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_rpm : MonoBehaviour
{
	public TextMesh Text;

	[NonSerialized]
	public static string rpms;

	public virtual void Update()
	{
		if (Flir_script.inCockpit)
		{
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1920)
			{
				// The size is set to exactly 1.5 every frame, not scaled, so it never grows.
				GetComponent<TextMesh>().characterSize = 1.5f;
			}
			if (!helicopter_script.crashedHelicopter)
			{
				base.renderer.enabled = true;
				// For example, an rpmInt of 97 shows as "RPM:  97 %".
				rpms = "RPM:  " + Dashboard_Gauges_Script.rpmInt + " %";
				Text.text = rpms;
			}
			else
			{
				base.renderer.enabled = false;
			}
		}
		else
		{
			base.renderer.enabled = false;
		}
	}
}
