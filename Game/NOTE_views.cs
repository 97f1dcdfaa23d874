/*
 * Shows a hint that fades in once the controls hint has gone. It fades out and destroys itself
 * when FLIR mode turns on after that. Setting views_gone lets the pan hint appear next.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NOTE_views : MonoBehaviour
{
	public Texture2D tex;
	private bool show;
	
	[System.NonSerialized]
	public static bool views_gone;
	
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
			// At width 1136 the hint is also placed at viewport coordinates (0.54, 0).
			pos.x = 0.54f;
			pos.y = 0f;
			transform.position = pos;
		}
		guiTexture.texture = tex;
		Color startColor = guiTexture.color;
		startColor.a = 0f;
		guiTexture.color = startColor;
		// Start clears views_gone, so it stays false until FLIR is entered after the controls
		// hint.
		views_gone = false;
	}
	
	public void Update()
	{
		if(NOTE_control.controls_gone == true && show == false)
		{
			StartCoroutine(Fade(0.0f, 1.0f, 2.0f));
			show = true;
		}
		
		// This check is independent of show, so if FLIR is already on it can run in the same frame
		// as the fade-in.
		if(NOTE_control.controls_gone == true  && Flir_script.inFlir == true) 
		{
			views_gone = true;
			StartCoroutine(Fade(1.0f, 0.0f, 2.0f));
			StartCoroutine(Wait());
		}
	}
	
	public IEnumerator Fade(float startLevel, float endLevel, float duration)
	{
		// At a rate of 1/duration, a duration of 2 takes about two seconds.
		float speed = 1.0f/duration;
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
