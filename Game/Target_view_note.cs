/*
 * Shows a target view hint texture 3 s after the scene starts and hides it 4 s after it appears.
 * When it hides, the static target_view_note_gone flag is set, and Target_note starts its own hint
 * from that flag.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Target_view_note : MonoBehaviour
{
	public Texture2D target_view_note;

	public bool target_view_note_show;

	[NonSerialized]
	public static bool target_view_note_gone;

	public virtual void Awake()
	{
		base.guiTexture.enabled = false;
		target_view_note_show = false;
		target_view_note_gone = false;
	}

	public virtual void Update()
	{
		// Delay starts every frame; until target_view_note_show is set, each new one waits its own
		// 3 s.
		StartCoroutine(Delay());
		if (target_view_note_show)
		{
			// After the note is shown a turn-off coroutine starts each frame, so the note hides
			// about 4 s after it first appears.
			StartCoroutine(TargetViewNoteTurnOff());
		}
	}

	public virtual IEnumerator Delay()
	{
		if (!target_view_note_show)
		{
			yield return new WaitForSeconds(3f);
			base.guiTexture.enabled = true;
			base.guiTexture.texture = target_view_note;
			yield return null;
			target_view_note_show = true;
		}
	}

	public virtual IEnumerator TargetViewNoteTurnOff()
	{
		yield return new WaitForSeconds(4f);
		base.guiTexture.enabled = false;
		yield return null;
		target_view_note_gone = true;
	}
}
