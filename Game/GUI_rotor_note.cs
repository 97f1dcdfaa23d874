/*
 * Shows a rotor hint once during the tutorial, after the calibration note is cancelled and while
 * the game is not paused; guiRotor_clicked keeps Update from showing it again, unless a pause hid
 * it before the hint closed. The hint closes and sets guiRotor_note_cancel once rotor velocity
 * equals 0.4f. It stays up while the ground is within 1 unit and hides otherwise.
 */
using UnityEngine; 
using System.Collections; 

[System.Serializable]
public class GUI_rotor_note : MonoBehaviour {
	
	public Texture2D guiRotor_note; 
	
	[System.NonSerialized]
	public static bool guiRotor_note_cancel;
	
	[System.NonSerialized]
	public static bool guiRotor_clicked;
	
	public void  Awake ()
	{
		guiRotor_note_cancel = false;
		guiRotor_clicked = false;
	
		GetComponent<GUITexture>().enabled = false;
		
		useGUILayout = false;
		
	} 


	public void Update ()
	{
	
		if(Tutorial.tutorialOn == true) {
		
			if(GUI_calibrate_note.calibrateNoteCancel == true) {
			
				if(!Pause_script.pauseValue) {
			
					if(guiRotor_clicked == false) {
				
						GetComponent<GUITexture>().enabled = true;
						GetComponent<GUITexture>().texture = guiRotor_note;
						
						guiRotor_clicked = true;
					
					}
				
				}
			
				else {
				
					GetComponent<GUITexture>().enabled = false;
					guiRotor_clicked = guiRotor_note_cancel;
				
				}
				
			
			
				// This is an exact float comparison, so only a velocity stored as exactly 0.4f
				// cancels the hint.
				if(helicopter_script.rotor_Velocity == 0.4f) {
				
					guiRotor_clicked = true;
					
					guiRotor_note_cancel = true;
					
					GetComponent<GUITexture>().enabled = false;
					
				}
				
				
				else if(Dashboard_Gauges_Script.groundHit.distance <= 1) {
				
				}
				
				else {
				
					GetComponent<GUITexture>().enabled = false;
				
				}
			
			}
			else {
			
				GetComponent<GUITexture>().enabled = false;
			
			}
			
		}
		
		else {
			
			GetComponent<GUITexture>().enabled = false;
			
		}
		
	}
	
	
	public IEnumerator Delay (){
	
		// Waiting zero seconds still yields, so the hint is shown on the next frame.
		yield return new WaitForSeconds(0);
		
		GetComponent<GUITexture>().enabled = true;
		GetComponent<GUITexture>().texture = guiRotor_note;
		
		yield return null;
	
	}


}
