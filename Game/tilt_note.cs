/*
 * Tutorial hint that waits for accelerometer_note to finish, shows the tilt texture 2 seconds
 * later, and hides it 7 seconds after it appears. It then sets tilt_note_gone, which
 * tilt_note_side waits on. Leaving tutorial mode hides the texture at once.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class tilt_note : MonoBehaviour {
	public Texture2D tilt_note_tex;
	/// <summary>
	/// Static so the next hint script can read it; Awake clears it on each scene load.
	/// </summary>
	public static bool tilt_note_gone;
	public bool tilt_note_show;
	
	public virtual void Awake() {
		guiTexture.enabled = false;
		tilt_note_show = false;
		tilt_note_gone = false;
	}
	
	public virtual void Update() {
		if (Tutorial.tutorialOn) {
			if (accelerometer_note.accel_note_gone) {
				StartCoroutine(Delay());			
				// Update runs every frame, so these coroutines are started again on each frame
				// while the conditions hold.
				if (tilt_note_show)
					StartCoroutine(TiltNoteTurnOff());
			}
		}		
		else
			guiTexture.enabled = false;
	}
	
	public virtual IEnumerator Delay() {
		if (!tilt_note_show) {
			yield return new WaitForSeconds(2);
			guiTexture.enabled = true;
			guiTexture.texture = tilt_note_tex;
			yield return null;
			tilt_note_show = true;
		}		
	}
	
	public virtual IEnumerator TiltNoteTurnOff() {		
		yield return new WaitForSeconds(7);
		guiTexture.enabled = false;
		yield return null;
		tilt_note_gone = true;
	}
}
