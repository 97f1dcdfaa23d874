/*
 * Shows a hint that fades in after the hover hint is gone while the ground distance is over 1. It
 * fades out and destroys itself when either tail rotor control reports a touch. Start clears
 * pedals_gone, and the flag is set once that touch is seen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NOTE_pedals : MonoBehaviour
{
	public Texture2D tex;
	private bool show;
	
	[System.NonSerialized]
	public static bool pedals_gone;
	
	public void Start()
	{
		float sx;
		float sy;
		sx = guiTexture.pixelInset.width;
		sy = guiTexture.pixelInset.height;
		if(Screen.width > 2000)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = sx*2;
			inset.height = sy*2;
			guiTexture.pixelInset = inset;
		}
		if(Screen.width == 1920)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = sx*1.69f;
			inset.height = sy*1.69f;
			guiTexture.pixelInset = inset;
		}
		if(Screen.width == 1334)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = sx*1.17f;
			inset.height = sy*1.17f;
			guiTexture.pixelInset = inset;
		}
		if(Screen.width == 1136)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = sx*1.5f;
			inset.height = sy*1.5f;
			guiTexture.pixelInset = inset;
			Vector3 pos = transform.position;
			// At width 1136 the hint is also placed at viewport coordinates (0.31, 0.08).
			pos.x = 0.31f;
			pos.y = 0.08f;
			transform.position = pos;
		}
		guiTexture.texture = tex;
		Color startColor = guiTexture.color;
		startColor.a = 0f;
		guiTexture.color = startColor;
		pedals_gone = false;
	}
	
	public void Update()
	{

		// The show flag keeps the fade-in from restarting once it has begun.
		if(!(Dashboard_Gauges_Script.groundHit.distance <= 1) && NOTE_hover.hover_gone == true && show == false)
		{
			StartCoroutine(Fade(0.0f, 1.0f, 2.0f));
			show = true;
		}
		// This check does not look at show, so a touch also removes the hint before it has
		// appeared.
		if(GUI_tail_rotor_negative.touched == true || GUI_tail_rotor.touched == true) 
		{
			pedals_gone = true;
			StartCoroutine(Fade(1.0f, 0.0f, 2.0f));
			StartCoroutine(Wait());
		}
	}
		
	public IEnumerator Fade(float startLevel, float endLevel, float duration)
	{
		// The rate is 0.7/duration, so a duration of 2 gives 0.35 per second and a fade takes
		// about 2.86 seconds.
		float speed = 0.7f/duration;
		float t = 0.0f;
		while (t < 1.0)
		{
			var newAlpha = Mathf.Lerp(startLevel, endLevel, t);
			var color = guiTexture.color;
			color.a = newAlpha;
			guiTexture.color = color;
			yield return null;
			t += Time.deltaTime * speed;
		}
	}
	
	public IEnumerator Wait()
	{
		yield return StartCoroutine(Fade(1.0f, 0.0f, 2.0f));
		Destroy(gameObject);
	}
	
}
