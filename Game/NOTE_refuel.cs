/*
 * Shows the last hint in the chain. It fades in once the pan hint is gone, FLIR is off and
 * delayed1 has been set by the pan hint on its way out. It stays for about five seconds, then
 * fades out and destroys itself. Delay1 clears delayed1 five seconds after the hint appears, and
 * refuel_gone is set when the fade-out starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NOTE_refuel : MonoBehaviour
{
	public Texture2D tex;
	private bool show;
	
	[System.NonSerialized]
	public static bool refuel_gone;
	private bool delayed;
	
	[System.NonSerialized]
	public static bool delayed1;
	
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
			// At width 1136 the hint is also placed at viewport coordinates (0.31, 0.5).
			pos.x = 0.31f;
			pos.y = 0.5f;
			transform.position = pos;
		}
		guiTexture.texture = tex;
		// Alpha starts at zero, so nothing shows until the conditions in Update are met.
		Color startColor = guiTexture.color;
		startColor.a = 0f;
		guiTexture.color = startColor;
	}
	
	public void Awake()
	{
		NOTE_hover.hover_gone = false;
		NOTE_pedals.pedals_gone = false;
		NOTE_control.controls_gone = false;
		NOTE_views.views_gone = false;
		refuel_gone = false;
		delayed = false;
		// delayed1 starts false and becomes true only when NOTE_pan sets it.
		delayed1 = false;
		show = false;
	}
	
	public void Update()
	{
		if(NOTE_pan.pan_gone == true  && Flir_script.inFlir == false && delayed1 == true && show == false)
		{
			// show is set in the same frame, so this block and Delay1 start only once.
			StartCoroutine(Delay1());
			StartCoroutine(Fade(0.0f, 1.0f, 2.0f));
			show = true;
		}
		if(show == true && delayed == false)
			StartCoroutine(Delay());
		// delayed becomes true only when Delay finishes, five seconds after the hint appears.
		if(delayed == true) 
		{
			refuel_gone = true;
			StartCoroutine(Fade(1.0f, 0.0f, 2.0f));
			StartCoroutine(Wait());
		}
	}
	
	public IEnumerator Fade(float startLevel, float endLevel, float duration)
	{
		// At a rate of 1/duration, a duration of 2 makes each fade last about two seconds.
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
	
	public IEnumerator Delay1()
	{
		yield return new WaitForSeconds(5);
		delayed1 = false;
		yield return null;
	}
	
	public IEnumerator Delay()
	{
		yield return new WaitForSeconds(5);
		delayed = true;
		yield return null;
	}
	
	public IEnumerator Wait()
	{
		// Destroys the object only after its own fade-out finishes.
		yield return StartCoroutine(Fade(1.0f, 0.0f, 2.0f));
		Destroy(gameObject);
	}
	
}
