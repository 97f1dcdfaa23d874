/*
 * Watches the current mission's goal and, once it is met, shows a fading banner once, plays a
 * sound and writes "mission_complete" to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Land_capture : MonoBehaviour
{

	public bool show;
	
	public GameObject uaz1;
	public GameObject uaz2;
	public GameObject uaz3;
	
	public GameObject[] terrorist;
	#pragma warning disable 618
	public  virtual  void  Awake (){
		show = false;
		guiTexture.enabled = false;
	}
	
	public  virtual  void  Update (){
		if(target_waypoint.missionNr == 2)
		{
			// Mission 2 counts as done when all three uaz objects have their renderers disabled.
			if(uaz1.renderer.enabled == false && uaz2.renderer.enabled == false && uaz3.renderer.enabled == false && show == false)
			{
				show = true;
				StartCoroutine(Delay());
			}
		}
		else if (target_waypoint.missionNr == 6)
		{
			// Mission 6 needs uaz1 and uaz2 destroyed and no rigidbody on terrorist entries 0 to
			// 4, so the array must hold at least five entries. The show latch makes sure Delay
			// starts once.
			if(uaz1 == null && uaz2 == null && terrorist[0].rigidbody == null && terrorist[1].rigidbody == null && terrorist[2].rigidbody == null && terrorist[3].rigidbody == null && terrorist[4].rigidbody == null && show == false)
			{
				show = true;
				StartCoroutine(Delay());
			}
		}
	}
	#pragma warning disable 618
	public  virtual  IEnumerator  Delay (){
		yield return new WaitForSeconds(2);
		audio.Play();
		guiTexture.enabled = true;
		// Timeline: 2 s wait, then the fade, then 7 s before hiding the banner and writing the
		// PlayerPrefs key.
		yield return StartCoroutine(Fade(1f, 0, 2f));
		yield return null;
		yield return new WaitForSeconds(7);
		guiTexture.enabled = false;
		PlayerPrefs.SetInt("mission_complete", 0);
		yield return null;
	}
	#pragma warning disable 618
	public  virtual  IEnumerator  Fade ( float startLevel  ,float endLevel  ,float duration  ){
		// t grows at deltaTime × 0.25/duration, so with duration 2 the fade from alpha 1 to 0
		// lasts about 8 s.
		var speed = 0.25f/duration;
		for(float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed)
		{
			var alpha = Mathf.Lerp(startLevel, endLevel, t);
			var color = guiTexture.color;
			color.a = alpha;
			guiTexture.color = color;

			yield return null;

		}

	}
	
}
