/*
 * Draws a wheel-brake toggle while the ground is within 0.2 units and FLIR is off. A tap flips the
 * static wheelBrakeIsOn flag and plays a sound, and texOn or texOff is shown to match. The brake
 * starts on at Awake and is released once the ground distance exceeds 5.
 */
using UnityEngine;

[System.Serializable]
public class WheelBrake : MonoBehaviour {
	
	public Texture2D texOff;
	public Texture2D texOn;
	
	public static bool wheelBrakeIsOn;
	
	public virtual void Awake () {
		
		wheelBrakeIsOn = true;
	}
	
	public virtual void Update () {
		
		// Checked every frame in any view, so at a ground distance of 6 the flag is cleared even
		// in FLIR; between 0.2 and 5 neither branch changes it.
		if (Dashboard_Gauges_Script.groundHit.distance > 5){
			
			wheelBrakeIsOn = false;
			
		} // end groundHit if
			
		if (!Flir_script.inFlir){
			if (Dashboard_Gauges_Script.groundHit.distance < 0.2f){
				
				( GetComponent( "GUITexture" ) as GUITexture ).enabled = true;
				
				// The flag is read once before the tap check, so a tap flips it only once per
				// frame.
				if (!wheelBrakeIsOn){
					
					guiTexture.texture = texOff;
					
					if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
						
						audio.Play();
						
						wheelBrakeIsOn = true;
					}
				} // end of false
				
				else {
					
					guiTexture.texture = texOn;
					
					if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
						
						audio.Play();
						
						wheelBrakeIsOn = false;
					}
				} // end of true
				
			} // end groundHit
			
			else {
				( GetComponent( "GUITexture" ) as GUITexture ).enabled = false;
			} // else groundHit
			
		} // end of Cockpit
		
		else {
			( GetComponent( "GUITexture" ) as GUITexture ).enabled = false;
		} // else Cockpit
	}
}
