/*
 * During the tutorial and once hovering is on, shows the auq texture after 1.5 seconds and hides
 * it 4 seconds later. Outside the tutorial the texture stays hidden.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class views_note : MonoBehaviour {
	
	public Texture2D auq;
	static public bool views_note_on;
	static public bool views_note_gone;	
	public virtual void  Awake (){
		GetComponent<GUITexture>().enabled = false;
		views_note_on = false;
		views_note_gone = false;
		
	}
	
	public virtual void  Update (){
				if (Tutorial.tutorialOn == true) {
					if (Hover.hoverIsOn == true) {
					StartCoroutine_Auto(Delay());
					
					
		
						if (views_note_on == true) {
						StartCoroutine_Auto(TurnNoteOff());
						}
				}
					
					
					


				}
			
			else GetComponent<GUITexture>().enabled = false;
			
		
	}
	
	/// <summary>
	/// The views_note_on check makes the wait and show happen only while the note has not yet been
	/// shown.
	/// </summary>
	public virtual IEnumerator  Delay (){
		if (views_note_on == false) {
		yield return new WaitForSeconds (1.5f);
		GetComponent<GUITexture>().enabled = true;
		GetComponent<GUITexture>().texture = auq;
			
		
			views_note_on = true;
			yield return null;
		}
	}
	
	public virtual IEnumerator  TurnNoteOff (){
		yield return new WaitForSeconds (4);
		GetComponent<GUITexture>().enabled = false;		
		yield return null;
		// Set one frame after hiding, so readers see the note as gone only after it has
		// disappeared.
		views_note_gone = true;
	}
	
}
