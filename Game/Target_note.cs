/*
 * Shows a target hint texture after the target view note goes away, then hides it. The hint
 * appears 1.5 s after Target_view_note.target_view_note_gone is set, unless the third-person view
 * is on. It stays up for 7 s, after which target_note_gone tells other code that it is done.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Target_note : MonoBehaviour
{
	public Texture2D target_note;

	public bool target_note_show;

	[NonSerialized]
	public static bool target_note_gone;

	public virtual void Awake()
	{
		base.guiTexture.enabled = false;
		target_note_show = false;
		target_note_gone = false;
	}

	public virtual void Update()
	{
		if (Flir_script.inThird)
		{
			base.guiTexture.enabled = false;
		}
		// While the flag stays set, a new Delay coroutine starts every frame. Each one checks
		// target_note_show only when it starts, so several can be waiting during the first 1.5 s.
		if (Target_view_note.target_view_note_gone)
		{
			StartCoroutine(Delay());
			if (target_note_show)
			{
				StartCoroutine(TargetNoteTurnOff());
			}
		}
	}

	public virtual IEnumerator Delay()
	{
		if (!target_note_show)
		{
			if (!Flir_script.inThird)
			{
				yield return new WaitForSeconds(1.5f);
				base.guiTexture.enabled = true;
				base.guiTexture.texture = target_note;
				// target_note_show is set one frame after the texture appears, and only that stops
				// further Delay work.
				yield return null;
				target_note_show = true;
			}
			else
			{
				base.guiTexture.enabled = false;
			}
		}
	}

	public virtual IEnumerator TargetNoteTurnOff()
	{
		yield return new WaitForSeconds(7f);
		base.guiTexture.enabled = false;
		yield return null;
		// This is the signal that this note has finished.
		target_note_gone = true;
	}
}
