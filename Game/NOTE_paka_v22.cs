/*
 * Shows a calibration note that fades in on each Calibrate_Script.showNote and fades out and
 * destroys itself once helicopter_script.rotor_Velocity exceeds 0.275. It reports its removal
 * through the static paka_gone flag. Start scales the GUITexture's inset by a factor chosen from
 * Screen.width and makes it transparent.
 */
using UnityEngine;
using System.Collections;

public class NOTE_paka_v22 : MonoBehaviour {

	public Texture2D tex;

	private bool show;

	/// <summary>
	/// False from Start until the fade-out in Wait has finished, then set to true just before the
	/// object is destroyed.
	/// </summary>
	public static bool paka_gone;
	
	public void Start()
	{
		float tempWidth;
		float tempHeight;
		
		tempWidth = guiTexture.pixelInset.width;
		tempHeight = guiTexture.pixelInset.height;
		
		if(Screen.width > 2000){
			float width = tempWidth*2;
			Rect rect = guiTexture.pixelInset;
			rect.width = width;
			guiTexture.pixelInset = rect;

			float height = tempHeight*2;
			rect = guiTexture.pixelInset;
			rect.height = height;
			guiTexture.pixelInset = rect;
		}
		
		else if(Screen.width == 1920){
			float width = tempWidth*1.69f;
			Rect rect = guiTexture.pixelInset;
			rect.width = width;
			guiTexture.pixelInset = rect;

			float height = tempHeight*1.69f;
			rect = guiTexture.pixelInset;
			rect.height = height;
			guiTexture.pixelInset = rect;
		}
		
		else if(Screen.width == 1334){
			float width = tempWidth*1.17f;
			Rect rect = guiTexture.pixelInset;
			rect.width = width;
			guiTexture.pixelInset = rect;

			float height = tempHeight*1.17f;
			rect = guiTexture.pixelInset;
			rect.height = height;
			guiTexture.pixelInset = rect;
			
		}
		
		else if(Screen.width == 1136){
			float width = tempWidth*1.5f;
			Rect rect = guiTexture.pixelInset;
			rect.width = width;
			guiTexture.pixelInset = rect;

			float height = tempHeight*1.5f;
			rect = guiTexture.pixelInset;
			rect.height = height;
			guiTexture.pixelInset = rect;
			
			Vector3 temp = transform.position;
			temp.x = 0.08f;
			transform.position = temp;

			temp = transform.position;
			temp.y = 0.18f;
			transform.position = temp;
		}
		
		guiTexture.texture = tex;
		Color texColor = guiTexture.color;
		texColor.a = 0;
		guiTexture.color = texColor;
		paka_gone = false;
	}
	
	public void Update () {
		
		if(Calibrate_Script.showNote){
			StartCoroutine(Fade(0, 1, 2.0f));
			// Clearing the flag consumes the request, so one raise gives one fade-in.
			Calibrate_Script.showNote = false;
		}
		
		// show keeps the fade-out and destruction from starting a second time.
		if(helicopter_script.rotor_Velocity > 0.275f && !show){
			show = true;
			StartCoroutine(Fade(1, 0, 2.0f));
			StartCoroutine(Wait());
		}
		
	}
	
	public IEnumerator Fade(float startLevel, float endLevel, float duration) {
		// The 0.3 factor slows the fade: with duration 2, t grows by 0.15 per second and takes
		// about 6.67 seconds to reach 1.
		float speed = 0.3f / duration;
		for (float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed) {
			float a = Mathf.Lerp(startLevel, endLevel, t);
			Color temp = guiTexture.color;
			temp.a = a;
			guiTexture.color = temp;
			yield return null;
		}
	}
	
	public IEnumerator Wait(){
		yield return StartCoroutine(Fade(1, 0, 2.0f));
		// paka_gone turns true only after this 6.67-second fade, so any reader sees it only once
		// the note is fully faded.
		paka_gone = true;
		Destroy (gameObject);
	}
	
}
