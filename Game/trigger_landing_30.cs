/*
 * Drop-off zone: when the helicopter's collider enters without a crash, Vyloz shows seven soldiers
 * one by one, each with a sound, then advances target_waypoint. target_waypoint.missionNr decides
 * which pick-up flag is checked and which waypoint comes next. The static splneno tells
 * trigger_landing_in_30 to hide its seated soldiers.
 */
using UnityEngine;
using System.Collections;

public class trigger_landing_30 : MonoBehaviour {

	public Collider coll;
	static public bool splneno;
	public GameObject soldier1;
	public GameObject soldier2;
	public GameObject soldier3;
	public GameObject soldier4;
	public GameObject soldier5;
	public GameObject soldier6;

	public GameObject soldier7;
	
		// Use this for initialization
	void Start () {
	splneno = false;
	soldier1.active = false;
	soldier2.active = false;
	soldier3.active = false;
	soldier4.active = false;
	soldier5.active = false;
	soldier6.active = false;
	soldier7.active = false;
	
}
	
void OnTriggerEnter (Collider other) {
	// The single | evaluates both sides; a match on the name or on coll is enough.
	if (other.gameObject.name=="Collider" | other == coll){
		if (target_waypoint.missionNr==6 || target_waypoint.missionNr==15|| target_waypoint.missionNr==21) {
			if (helicopter_script.crashedHelicopter==false ) {
				if (trigger_landing_in.splneno) 
					StartCoroutine (Vyloz());
			}
		}
		else {
			// Here splneno and the waypoint change happen at entry, before any soldier appears; in
			// missions 6, 15 and 21 they wait for Vyloz7.
			if (trigger_landing_in_30.splneno && helicopter_script.crashedHelicopter==false) {
				splneno = true;
				StartCoroutine (Vyloz());
				target_waypoint.waypoint3_reached = true;
				target_waypoint.waypoint_nr = 4;
			}
		}
		
	}
 }
	
	IEnumerator Vyloz () {
		// soldier1 appears at 2 seconds and each next soldier 1 second later, so soldier7 appears
		// 8 seconds after entry.
		yield return new WaitForSeconds (2);
		soldier1.active = true;
		audio.Play();
		StartCoroutine (Vyloz2());
	}
	
	
	IEnumerator Vyloz2 () {
		yield return new WaitForSeconds (1);
		soldier2.active = true;
		audio.Play();
		StartCoroutine (Vyloz3());
	}
	
	IEnumerator Vyloz3 () {
		yield return new WaitForSeconds (1);
		audio.Play();
		soldier3.active = true;
		StartCoroutine (Vyloz4());
	}
	
	IEnumerator Vyloz4 () {
		yield return new WaitForSeconds (1);
		audio.Play();
		soldier4.active = true;
		StartCoroutine (Vyloz5());
	}
	
	IEnumerator Vyloz5 () {
		yield return new WaitForSeconds (1);
		audio.Play();
		soldier5.active = true;
		StartCoroutine (Vyloz6());
	}
	
	IEnumerator Vyloz6 () {
		yield return new WaitForSeconds (1);
		audio.Play();
		soldier6.active = true;
		StartCoroutine(Vyloz7());
	}
	
	IEnumerator Vyloz7 () {
		yield return new WaitForSeconds (1);
		audio.Play();
		soldier7.active = true;
		if (target_waypoint.missionNr == 15) {
			target_waypoint.waypoint2_reached = true;
			target_waypoint.waypoint_nr = 3;
			splneno = true;
		}

		else {
			target_waypoint.waypoint3_reached = true;
			target_waypoint.waypoint_nr = 4;
			splneno = true;
		}

		
	}
}
