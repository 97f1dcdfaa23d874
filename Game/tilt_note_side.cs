/*
 * Next tutorial hint after tilt_note. Once tilt_note_gone is set, it shows tilt_side_note after 3
 * seconds and hides it 7 seconds after it appears. It then sets the static tilt_side_note_gone,
 * which other scripts can poll. Outside tutorial mode the texture is hidden.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class tilt_note_side : MonoBehaviour {
	public Texture2D tilt_side_note;
	public static bool tilt_side_note_gone;
	/// <summary>
	/// Set only after the texture is enabled, which gates both the turn-off coroutine and further
	/// showing.
	/// </summary>
	public bool tilt_side_note_show;
	
	public virtual void Awake() {
		guiTexture.enabled = false;
		tilt_side_note_show = false;
		tilt_side_note_gone = false;
	}
	
	public virtual void Update() {
		if (Tutorial.tutorialOn) {
			if (tilt_note.tilt_note_gone) {
				StartCoroutine(Delay());			
				if (tilt_side_note_show)
					StartCoroutine(TiltSideNoteTurnOff());
			}
		}		
		else
			guiTexture.enabled = false;
	}
	
	public virtual IEnumerator Delay() {
		if (!tilt_side_note_show) {
			yield return new WaitForSeconds(3);
			guiTexture.enabled = true;
			guiTexture.texture = tilt_side_note;
			yield return null;
			tilt_side_note_show = true;
		}		
	}
	
	public virtual IEnumerator TiltSideNoteTurnOff() {
		yield return new WaitForSeconds(7);
		guiTexture.enabled = false;
		yield return null;
		tilt_side_note_gone = true;
	}
}
