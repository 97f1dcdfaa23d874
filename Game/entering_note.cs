/*
 * Polls entering_trigger.show_note each frame and clears it. Two seconds later it shows a note
 * texture, fades its alpha from 1 to 0, and hides it two seconds after the fade. If
 * Complete_mission_28.splneno is set, the tex_out texture is used instead of tex.
 */
using UnityEngine;

using System;


using System.Collections;

using System.Collections.Generic;

[Serializable]
public class entering_note : MonoBehaviour
{
	public Texture2D tex;
	public Texture2D tex_out;
	public virtual void Start()
	{
		GetComponent<GUITexture>().enabled = false;
		GetComponent<GUITexture>().texture = tex;
	}
	public virtual void Update()
	{
		if (entering_trigger.show_note)
		{
			// Clearing the flag at once means each trigger starts only one coroutine.
			entering_trigger.show_note = false;
			if (Complete_mission_28.splneno)
			{
				StartCoroutine_Auto(Delay_out());
			}
			else
			{
				StartCoroutine_Auto(Delay());
			}
		}
	}
	public virtual IEnumerator Delay()
	{
		yield return new WaitForSeconds(2);
		GetComponent<GUITexture>().enabled = true;
		yield return StartCoroutine_Auto(Fade(1f, 0, 2f));
		yield return null;
		entering_trigger.show_note = false;
		yield return new WaitForSeconds(2);
		GetComponent<GUITexture>().enabled = false;
		yield return null;
	}
	public virtual IEnumerator Delay_out()
	{
		yield return new WaitForSeconds(2);
		// Once swapped in, tex_out stays assigned; Delay never switches back to tex.
		GetComponent<GUITexture>().texture = tex_out;
		GetComponent<GUITexture>().enabled = true;
		yield return StartCoroutine_Auto(Fade(1f, 0, 2f));
		yield return null;
		entering_trigger.show_note = false;
		yield return new WaitForSeconds(2);
		GetComponent<GUITexture>().enabled = false;
		yield return null;
	}
	public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
	{
		// t grows by deltaTime * 0.25 / duration, so the fade lasts duration / 0.25 seconds. For
		// example, duration 2 gives 8 seconds.
		float speed = 0.25f / duration;
		for (float t = 0; t < 1f; t += Time.deltaTime * speed)
		{
			float alpha = Mathf.Lerp(startLevel, endLevel, t);
			Color color = GetComponent<GUITexture>().color;
			color.a = alpha;
			GetComponent<GUITexture>().color = color;
			yield return null;
		}
	}
}
