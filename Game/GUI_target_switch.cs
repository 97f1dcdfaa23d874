/*
 * Sizes and places a touch button by screen width. Each frame while Flir_script.inThird is false,
 * it shows the button and handles taps on it, and hides it otherwise. In normal mode a tap steps
 * the static lock flags in target_helfires, and the texture shows the unlock image while locked.
 * With Laser_only set, a tap instead marks whichever of target1 to target3 is flagged there and
 * plays the laser sound. The static marked flags outlive the instance, so Awake sets them per
 * mission.
 */
using UnityEngine;
using System.Collections;

public class GUI_target_switch : MonoBehaviour {

	public Texture2D  target_switch_btn ;
	public Texture2D  target_unlock_btn ;
	static public bool target_switched;
	public bool Laser_only;
	public static bool target1_marked;
	public static bool target2_marked;
	public static bool target3_marked;
	public AudioSource Laser_audioSource;
	void Start () {
	Rect inset = guiTexture.pixelInset;
	
	// Widths above 2000 take this branch. Exactly 2732 gets 1.334 times the other large-screen
	// values, e.g. 160 × 1.334 = 213.44 and 200 × 1.334 = 266.8.
	if(Screen.width > 2000) //ipad 3
	   {
		if (Screen.width == 2732) { //iPad Pro resolucia
			float x = 13.34f;
			inset.x = x;
			float y = 266.8f;
			inset.y = y;
			float w = 213.44f;
			inset.width = w;
			float h = 213.44f;
			inset.height = h;
		} else {
			int x = 10;
			inset.x = x;
			int y = 200;
			inset.y = y;
			int w = 160;
			inset.width = w;
			int h = 160;
			inset.height = h;
		}
	} else if (Screen.width == 1920) { //Samsung Note 3
			// Gives an x offset of 18.59.
			float x = (37.18f/2f);
			inset.x = x;
			float y = 169f;
			inset.y = y;
			float w = (135.2f);
			inset.width = w;
			float h = (135.2f);
			inset.height = h;
	} else 	if (Screen.width == 1334) //iPhone6, iPad Mini,
		{
			float x = 12.87f;
			inset.x = x;
			float y = 117f;
			inset.y = y;
			// Gives a 93.6 pixel square.
			float w = (117.0f/1.25f);
			inset.width = w;
			float h = (117.0f/1.25f);
			inset.height = h;
		} else if (Screen.width == 1136) //more than iPhone5
		{
			int x = 11;
			inset.x = x;
			int y = 100;
			inset.y = y;
			int w = 80;
			inset.width = w;
			int h = 80;
			inset.height = h;
		} else //Normal Resolution - same as iPhone5
	   {
		// This fallback changes only the size and keeps the inset's existing x and y.
		int w = 80;
		inset.width = w;
		int h = 80;
		inset.height = h;
	}
	guiTexture.pixelInset = inset;
	}
	
	void Awake () {
	
		// Statics keep their values across scene loads, so they are reset here.
		target_switched = false;
		
		// Mission 25 starts with all three targets already marked, and every other mission starts
		// with none.
		if(target_waypoint.missionNr == 25)
		{
			target1_marked = true;
			target2_marked = true;
			target3_marked = true;
		}
		else
		{
			target1_marked = false;
			target2_marked = false;
			target3_marked = false;
		}
	}
	
	void Update () {
		if ( Flir_script.inThird == false)
		{
			guiTexture.enabled=true;
			if (target_helfires.locked == false) guiTexture.texture = target_switch_btn;
			else guiTexture.texture = target_unlock_btn;
			// Only the Began phase counts, so a held finger acts once. Two fingers starting on the
			// button in one frame act twice.
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
					if (Laser_only == false) {
						// Trace: with neither flag set, tempLocked becomes true. With tempLocked
						// or locked already set, both are cleared.
						if (target_helfires.tempLocked == false && target_helfires.locked == false) target_helfires.tempLocked = true; else {
							target_helfires.tempLocked = false; 
							target_helfires.locked = false; 
						}
					}
					else {
						// If more than one target flag is true, each sets its mark and starts the
						// laser clip again.
						if (target_helfires.target1 == true) { target1_marked=true; Laser_audioSource.audio.Play(); }
						if (target_helfires.target2 == true) { target2_marked=true;  Laser_audioSource.audio.Play(); }
						if (target_helfires.target3 == true) { target3_marked=true;  Laser_audioSource.audio.Play(); }
					}
					// The button's own sound plays on every accepted tap in either mode.
					audio.Play();
				}
			}
		}
		else guiTexture.enabled=false;
	}
	
	IEnumerator DelayUp() {
		yield return new WaitForSeconds(1);
		yield return null;
	}
	
	IEnumerator DelayNull() {
		// curtarget is cleared as soon as this starts; the one-second wait only delays the
		// coroutine's end.
		target_helfires.curtarget = 0;
		yield return new WaitForSeconds(1);
		yield return null;
	}
	
	
}
