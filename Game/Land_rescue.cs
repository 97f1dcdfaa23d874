/*
 * Once Complete_mission_5.splneno is set, the mission has not failed and the helicopter has not
 * crashed, shows a banner a single time. The banner appears after 2 s, fades out, and is hidden 7
 * s later, when "mission_complete" is written to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Land_rescue : MonoBehaviour
{

	public bool show;
	
	public  virtual  void  Awake (){
		show = false;
		guiTexture.enabled = false;
	}
	
	public  virtual  void  Update (){
		if(Mission_failed.missionFailed == false)
		{
			if(Complete_mission_5.splneno)
			{
				if(helicopter_script.crashedHelicopter == false)
				{
					if(show == false)
					{
						show = true;
						// show latches here, so a later crash or failure does not stop the
						// sequence that has already started.
						StartCoroutine(Delay());
					}
				}
			}
		}
	}
	
	public  virtual  IEnumerator  Delay (){
		yield return new WaitForSeconds(2);
		audio.Play();
		guiTexture.enabled = true;
		yield return StartCoroutine(Fade(1f, 0, 2f));
		yield return null;
		yield return new WaitForSeconds(7);
		guiTexture.enabled = false;
		PlayerPrefs.SetInt("mission_complete", 0);
		yield return null;
	}
	
	public  virtual  IEnumerator  Fade ( float startLevel  ,float endLevel  ,float duration  ){
		// With duration 2, speed is 0.125 per second, so alpha falls from 1 to 0 over about 8 s.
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
