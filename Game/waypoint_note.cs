/*
 * While the tutorial runs and the side-tilt note is gone, Update starts Delay, which shows the
 * waypoint texture after 3 seconds and sets waypoint_note_show. Update then starts the turn-off
 * coroutine, which hides the texture 7 seconds later and sets the static waypoint_note_gone.
 */
using System;
using System.Collections;
using UnityEngine;

// Tutorial note shown after the side-tilt note has gone; Map_note follows it.
[Serializable]
public class waypoint_note : MonoBehaviour
{
	public Texture2D waypoint_tex;

	public bool waypoint_note_show;

	[NonSerialized]
	public static bool waypoint_note_gone;

	public virtual void Awake()
	{
		guiTexture.enabled = false;
		waypoint_note_show = false;
		// A static field keeps its value across scene loads, so it is cleared here, or a second
		// tutorial run would start with the note already gone.
		waypoint_note_gone = false;
	}

	public virtual void Update()
	{
		if (Tutorial.tutorialOn)
		{
			if (tilt_note_side.tilt_side_note_gone)
			{
				StartCoroutine(Delay());
				if (waypoint_note_show)
					StartCoroutine(waypointNoteTurnOff());
			}
		}
		else
		{
			guiTexture.enabled = false;
		}
	}

	public virtual IEnumerator Delay()
	{
		if (!waypoint_note_show)
		{
			yield return new WaitForSeconds(3);
			guiTexture.enabled = true;
			guiTexture.texture = waypoint_tex;
			yield return null;
			// This flag is set only once the texture is on screen, so Update's 7-second countdown
			// starts from then.
			waypoint_note_show = true;
		}
	}

	public virtual IEnumerator waypointNoteTurnOff()
	{
		yield return new WaitForSeconds(7);
		guiTexture.enabled = false;
		yield return null;
		waypoint_note_gone = true;
	}
}
