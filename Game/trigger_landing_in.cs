/*
 * When a qualifying collider enters this trigger, it sets a flag, moves target_waypoint to
 * waypoint 2 and hides seven soldiers one at a time, playing this object's audio for each. Start
 * shows all seven again and clears the flag.
 */
using UnityEngine;
using System.Collections;

public class trigger_landing_in : MonoBehaviour {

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
	soldier1.active=true;
	soldier2.active=true;
	soldier3.active=true;
	soldier4.active=true;
	soldier5.active=true;
	soldier6.active=true;
	soldier7.active=true;
	}
	
	void OnTriggerEnter (Collider other) {
		// Either a collider named "Collider" or the assigned coll qualifies, and each qualifying
		// entry starts another unloading chain.
		if (other.gameObject.name=="Collider" | other == coll){ 
			//tady kolize s landfieldem
			splneno = true;
			StartCoroutine (Vyloz());
			target_waypoint.waypoint1_reached = true;
			target_waypoint.waypoint_nr = 2;
		}
	}
	
	/// <summary>
	/// Each step waits, hides one soldier, plays the sound and starts the next step, so soldier1
	/// goes 1 s after entry and soldier7 at 1 + 6 × 0.5 = 4 s.
	/// </summary>
	IEnumerator Vyloz () {
		yield return new WaitForSeconds (1);
		soldier1.active=false;
		audio.Play();
		StartCoroutine (Vyloz2());
	}
	
	
	IEnumerator Vyloz2 () {
		yield return new WaitForSeconds(0.5f);
		soldier2.active=false;
		audio.Play();
		StartCoroutine (Vyloz3());
	}
	
	IEnumerator Vyloz3 () {
		yield return new WaitForSeconds(0.5f);
		audio.Play();
		soldier3.active=false;
		StartCoroutine (Vyloz4());
	}
	
	IEnumerator Vyloz4 () {
		yield return new WaitForSeconds(0.5f);
		audio.Play();
		soldier4.active=false;
		StartCoroutine (Vyloz5());
	}
	
	IEnumerator Vyloz5 () {
		yield return new WaitForSeconds(0.5f);
		audio.Play();
		soldier5.active=false;
		StartCoroutine (Vyloz6());
	}
	
	IEnumerator Vyloz6 () {
		yield return new WaitForSeconds(0.5f);
		audio.Play();
		soldier6.active=false;
		StartCoroutine(Vyloz7());
	}
	
	IEnumerator Vyloz7 () {
		yield return new WaitForSeconds(0.5f);
		audio.Play();
		soldier7.active=false;
	}
}
