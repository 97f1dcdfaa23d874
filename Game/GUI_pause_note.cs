/*
 * In the four listed levels, Awake freezes time and shows a note; a click while
 * Tutorial.tutorialOn is true, or the five-second real-time Delay, resumes time and clears
 * guiPauseNotePaused. In any other level the flag starts false.
 */
using UnityEngine;
using System.Collections;

public class GUI_pause_note : MonoBehaviour {

	public Texture2D guiPauseNote;
	
	[System.NonSerialized]
	public static bool guiPauseNotePaused;
	
	public void Awake () {
	
		useGUILayout = false;
		
		if(Application.loadedLevelName == "Nevada1" || Application.loadedLevelName == "Nevada1_arcade" || Application.loadedLevelName == "LO_Nevada1" || Application.loadedLevelName == "LO_Nevada1_arcade")
		{
			guiPauseNotePaused = true;
			
			guiTexture.enabled = true;
			guiTexture.texture = guiPauseNote;
			
			Time.timeScale = 0;
			
			StartCoroutine(Delay());
		}
		else
			guiPauseNotePaused = false;		
	}
	
	public void Update () {

		if(Tutorial.tutorialOn == true)
		{
			// Update still runs at a timeScale of 0, so this click is seen while time is frozen.
			if(guiPauseNotePaused == true && Input.GetMouseButtonDown(0))
			{
				Time.timeScale = 1.0f;
				guiTexture.enabled = false;
				guiPauseNotePaused = false;
			}
		}
		else
			guiTexture.enabled = false;		
	}
	
	public IEnumerator Delay()
	{    
		// Real time: the scaled time stands still at the timeScale of 0 set above.
		yield return StartCoroutine(Wait.WaitForSecRealtime(5));
		
		Time.timeScale = 1.0f;
		guiTexture.enabled = false;
		guiPauseNotePaused = false;
		
		yield return null;
	}
}
