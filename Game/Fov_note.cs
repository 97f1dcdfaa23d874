/*
 * Shows a FOV hint two seconds after the target hint is gone, unless in third-person view, then
 * hides it seven seconds later and sets fov_note_gone.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Fov_note : MonoBehaviour
{
	public Texture2D fov_note;

	public bool fov_note_show;

	[NonSerialized]
	public static bool fov_note_gone;

	public virtual void Awake()
	{
		guiTexture.enabled = false;
		this.fov_note_show = false;
		Fov_note.fov_note_gone = false;
	}

	public virtual void Update()
	{
		if (Flir_script.inThird)
		{
			guiTexture.enabled = false;
		}
		else if (Target_note.target_note_gone)
		{
			StartCoroutine(Delay());
		}
		if (this.fov_note_show)
		{
			StartCoroutine(FovNoteTurnOff());
		}
	}

	public virtual IEnumerator Delay()
	{
		if (!this.fov_note_show)
		{
			yield return new WaitForSeconds(2f);
			guiTexture.enabled = true;
			guiTexture.texture = this.fov_note;
			yield return null;
			this.fov_note_show = true;
		}
	}

	public virtual IEnumerator FovNoteTurnOff()
	{
		yield return new WaitForSeconds(7f);
		guiTexture.enabled = false;
		yield return null;
		Fov_note.fov_note_gone = true;
	}
}
