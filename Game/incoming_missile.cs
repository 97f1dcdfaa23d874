/*
 * Shows an incoming-missile warning texture while any of three launchers reports fired and the
 * static showNote flag is set. Start clears both statics, hides the texture and rescales its pixel
 * inset for some screen widths. Delay shows the warning for ten seconds and then clears showNote.
 * When rocket is set, SearchForRocket waits a second and then looks up spawned rocket clones by
 * name.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class incoming_missile : MonoBehaviour
{
	public Texture2D incoming_GUI;

	[NonSerialized]
	public static bool showNote;

	[NonSerialized]
	public static bool rocket;

	private GameObject rocket_prefab;

	private GameObject rocketClone;

	private GameObject rocketCloneBetterAim;

	private GameObject rocketCloneBetterAimShort;

	public virtual void Start()
	{
		guiTexture.enabled = false;
		showNote = false;
		rocket = false;
		Rect rect;
		// Widths above 2000 double the inset size and x, exactly 1920 scales them by 1.69, exactly
		// 1334 by 1.17, and any other width keeps the size; every case sets y to 40% of screen
		// height.
		if (UnityEngine.Screen.width > 2000)
		{
			rect = guiTexture.pixelInset;
			rect.width = rect.width * 2;
			rect.height = rect.height * 2;
			rect.x = rect.x * 2;
			rect.y = UnityEngine.Screen.height * 0.4f;
			guiTexture.pixelInset = rect;
		}
		else if (UnityEngine.Screen.width == 1920)
		{
			rect = guiTexture.pixelInset;
			rect.width = rect.width * 1.69f;
			rect.height = rect.height * 1.69f;
			rect.x = rect.x * 1.69f;
			rect.y = UnityEngine.Screen.height * 0.4f;
			guiTexture.pixelInset = rect;
		}
		else if (UnityEngine.Screen.width == 1334)
		{
			rect = guiTexture.pixelInset;
			rect.width = rect.width * 1.17f;
			rect.height = rect.height * 1.17f;
			rect.x = rect.x * 1.17f;
			rect.y = UnityEngine.Screen.height * 0.4f;
			guiTexture.pixelInset = rect;
		}
		else
		{
			rect = guiTexture.pixelInset;
			rect.y = UnityEngine.Screen.height * 0.4f;
			guiTexture.pixelInset = rect;
		}
	}

	public virtual void Update()
	{
		if (raketomet_rotation.fired || raketomet_rotation_short.fired || raketomet_rotation_short_2.fired)
		{
			if (showNote)
			{
				guiTexture.enabled = true;
			}
			else
			{
				guiTexture.enabled = false;
			}
		}
		else
		{
			guiTexture.enabled = false;
		}
	}

	public virtual IEnumerator Delay()
	{
		guiTexture.enabled = true;
		guiTexture.texture = incoming_GUI;
		yield return new WaitForSeconds(10);
		// Update would show the texture again while showNote stays set, so clearing it here is
		// what ends the warning.
		showNote = false;
		guiTexture.enabled = false;
	}

	public virtual IEnumerator SearchForRocket()
	{
		if (rocket)
		{
			yield return new WaitForSeconds(1);
			rocketClone = GameObject.Find("rocket(Clone)");
			rocketCloneBetterAim = GameObject.Find("rocket better aim(Clone)");
			rocketCloneBetterAimShort = GameObject.Find("rocket better aim short(Clone)");
		}
	}
}
