/*
 * Sets the shared zoomIn flag while a Player-tagged collider is inside this trigger and clears it
 * on exit.
 */
using UnityEngine;

public class radar_zoom : MonoBehaviour {

    static public bool zoomIn;

    public void Awake() {
			
		zoomIn = false;
		
	}
	
	public void OnTriggerEnter (Collider other) {
		
		if (other.gameObject.tag == "Player") {
			
			zoomIn = true; 
			
		}
	
	}
	
	public void OnTriggerExit (Collider other) {
		
		if (other.gameObject.tag == "Player") {
            
            zoomIn = false;
			
		}
	
	}
}
