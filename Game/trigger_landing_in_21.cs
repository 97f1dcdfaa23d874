/*
 * When a qualifying collider enters, it sets this class's own static flag, moves target_waypoint
 * to waypoint 2 and hides four soldiers in turn with a sound for each. Start shows them again.
 */
using UnityEngine;
using System.Collections;

public class trigger_landing_in_21 : MonoBehaviour {
	public Collider coll;
	/// <summary>
	/// Static, so it is shared by all instances of this class and is separate from
	/// trigger_landing_in.splneno.
	/// </summary>
	static public bool splneno;
	public GameObject soldier1;
	public GameObject soldier2;
	public GameObject soldier3;
	public GameObject soldier4;
	
	// Use this for initialization
	void Start () {
	splneno = false;
	soldier1.active=true;
	soldier2.active=true;
	soldier3.active=true;
	soldier4.active=true;
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name=="Collider" | other == coll){ 
			//tady kolize s landfieldem
			splneno = true;
			StartCoroutine (Vyloz());
			target_waypoint.waypoint1_reached = true;
			target_waypoint.waypoint_nr = 2;
		}
	}
	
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
	
	/// <summary>
	/// Last step: soldier4 disappears 1 + 3 × 0.5 = 2.5 s after entry, and no further step is
	/// started.
	/// </summary>
	IEnumerator Vyloz4 () {
		yield return new WaitForSeconds(0.5f);
		audio.Play();
		soldier4.active=false;
	}
}
