/*
 * Plays this object's audio 2 seconds after a matching collider enters, and moves target_waypoint
 * on. Missions 2, 5, 27 and 28 mark waypoint 3 reached and go to waypoint 4, while any other
 * mission marks waypoint 1 reached and goes to waypoint 2.
 */
using UnityEngine;
using System.Collections;

public class trigger_landing_vip : MonoBehaviour {
	public Collider coll; static public bool splneno; 
	
	
	    void Awake () {
		
		splneno = false;
}
	
	void OnTriggerEnter (Collider other) {
	  
		if (other.gameObject.name == "Collider" || other == coll ) {
			
			if (target_waypoint.missionNr == 2 || target_waypoint.missionNr == 5 || target_waypoint.missionNr == 27 || target_waypoint.missionNr == 28) {
			
				trigger_landing_vip.splneno = true;
		StartCoroutine(Vyloz ());
			target_waypoint.waypoint3_reached = true;
			target_waypoint.waypoint_nr = 4;
			}
			else {
			
				trigger_landing_vip.splneno = true;
		StartCoroutine(Vyloz ());
			target_waypoint.waypoint1_reached = true;
			target_waypoint.waypoint_nr = 2;
			
			}
			
			}

		}
	
        	public IEnumerator Vyloz ()
	{
	 	yield return new WaitForSeconds(2);
		audio.Play();
		
		}	
	
}
