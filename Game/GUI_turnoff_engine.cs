/*
 * Shows the engine-off prompt once after the helicopter settles on a refuel pad. Awake clears the
 * shared static flags. Update starts Delay on the first frame inside the refuel collider with
 * ground distance under 1 and no crash. Delay beeps, shows the prompt and sets showGui, then hides
 * it a frame later if refuel is ready, or after five seconds otherwise.
 */
using UnityEngine;
using System.Collections;

public class GUI_turnoff_engine : MonoBehaviour {

	public Texture2D  guiTurnOff ;
	
	public AudioSource beepSound;
	static public bool showGui ;
	static public bool landed;
	void Awake() {
		Refuel_Script.inRefuelCollider = false;
		useGUILayout = false;
		
		guiTexture.enabled = false;
		showGui = false;
		landed = false; 
	}
	
	
	void Update () {
		// Leaving the collider hides the prompt but leaves landed set, so it will not show again.
		if ( Refuel_Script.inRefuelCollider == true){
			if(Dashboard_Gauges_Script.groundHit.distance < 1 && helicopter_script.crashedHelicopter == false && landed == false)
				{
					landed = true;
					StartCoroutine(Delay());
				}
			}
			
			 else guiTexture.enabled = false;
	}
	
	IEnumerator Delay() {
	    yield return new WaitForSeconds(1);
	    beepSound.Play();
		guiTexture.enabled = true;
		guiTexture.texture = guiTurnOff;
		showGui = true;
	    yield return null;
	   
		   // refuelReady is checked only once, one frame after the prompt appears.
		   if (Refuel_Script.refuelReady == true)
		   {
			   	guiTexture.enabled = false;
				showGui = false;
		   }
		   else
		   {
			yield return new WaitForSeconds(5);
			guiTexture.enabled = false;
			showGui = false;
		    yield return null;
			}
		
	}
	
	IEnumerator TrainDelay() {
	    yield return new WaitForSeconds(1);
	    beepSound.Play();
		guiTexture.enabled = true;
		guiTexture.texture = guiTurnOff;
	    yield return null;
	   
			yield return new WaitForSeconds(5);
			guiTexture.enabled = false;
		    yield return null;
		
	}
	
}
