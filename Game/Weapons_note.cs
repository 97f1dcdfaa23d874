/*
 * Shows a weapons hint after the field-of-view hint is gone, then hides it and sets the static
 * weapons_note_gone flag for other scripts. While Fov_note.fov_note_gone is set, Update starts
 * Delay every frame; Delay shows the texture after 2 seconds and sets weapons_note_show. From then
 * on, Update starts WeaponsNoteTurnOff, which hides the note after 8 seconds. Tapping the note
 * hides it and stops pending Delay runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Weapons_note : MonoBehaviour {
	
	public Texture2D weapons_note;
	
	public bool weapons_note_show;
	public static bool weapons_note_gone;
	
	public virtual void Awake () {
		( GetComponent( "GUITexture" ) as GUITexture ).enabled = false;
		weapons_note_show = false;
		weapons_note_gone = false;
	}
	
	public virtual void Update () {
		
		if (Fov_note.fov_note_gone){
			StartCoroutine("Delay");
			if (weapons_note_show){
				StartCoroutine("WeaponsNoteTurnOff");
			}
		}
		
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
			( GetComponent( "GUITexture" ) as GUITexture ).enabled = false;
			StopCoroutine("Delay");
		}
	}
	
	public virtual IEnumerator Delay() {
		
		// Checked only when the coroutine starts, so every run started during the first 2 seconds
		// still shows the note when its wait ends.
		if (!weapons_note_show){
			yield return new WaitForSeconds (2);
			
			( GetComponent( "GUITexture" ) as GUITexture ).enabled = true;
			
			guiTexture.texture = weapons_note;
			
			yield return null;
	
			// Set one frame after the texture appears; this lets Update begin the 8-second
			// turn-off runs.
			weapons_note_show = true;
		}
	}
	
	public virtual IEnumerator WeaponsNoteTurnOff() {
		
		yield return new WaitForSeconds (8);
		
		( GetComponent( "GUITexture" ) as GUITexture ).enabled = false;
		
		yield return null;
		
		weapons_note_gone = true;
		
	}
}
