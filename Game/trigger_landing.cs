/*
 * Unloads seven soldiers when the helicopter's collider enters this trigger, unless the helicopter
 * has crashed. Vyloz waits 2 seconds, then each step activates one soldier, plays the sound and
 * starts the next step after 1 more second. Missions 6, 15 and 21 first require
 * trigger_landing_in.splneno. Other missions set splneno and waypoint 4 as soon as the trigger is
 * entered. Vyloz7 sets the waypoint state at the end.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class trigger_landing : MonoBehaviour {
	public Collider coll;
	public static bool splneno;
	/// <summary>
	/// All seven must be assigned; Start hides them so they appear only during unloading.
	/// </summary>
	public GameObject soldier1,soldier2,soldier3,soldier4,soldier5,soldier6,soldier7;
	
	public virtual void Start () {
		splneno = false;
		soldier1.active = false;
		soldier2.active = false;
		soldier3.active = false;
		soldier4.active = false;
		soldier5.active = false;
		soldier6.active = false;
		soldier7.active = false;
	}
	
	
	public virtual void OnTriggerEnter(Collider other) {
		// Accepts an object named "Collider" or the specific collider assigned in coll.
		if (other.gameObject.name == "Collider" || other == coll) {
			// Example: in mission 15, entering before trigger_landing_in.splneno is true does
			// nothing, so the helicopter must come back later.
			if (target_waypoint.missionNr == 6 ||   target_waypoint.missionNr == 15 || target_waypoint.missionNr == 21) {
				if (!helicopter_script.crashedHelicopter)
					if (trigger_landing_in.splneno)
					    StartCoroutine(Vyloz());
			}
			else if (!helicopter_script.crashedHelicopter) {
				splneno = true;
				StartCoroutine (Vyloz());
				target_waypoint.waypoint3_reached = true;
				target_waypoint.waypoint_nr = 4;
			}
		}
	}
	
	public virtual IEnumerator Vyloz()	{
		// Timing: soldier1 appears 2 seconds after entry, then one per second, so soldier7 appears
		// at 8 seconds. Each new entry starts another chain.
		yield return new WaitForSeconds(2);       
        soldier1.active = true;
        GetComponent<AudioSource>().Play();
		StartCoroutine(Vyloz2());
		
	}
	
	public virtual IEnumerator Vyloz2()	{
		yield return new WaitForSeconds(1);
        soldier2.active = true;
		GetComponent<AudioSource>().Play();
		StartCoroutine(Vyloz3());
	}
	
	public virtual IEnumerator Vyloz3()	{
		yield return new WaitForSeconds(1);
		GetComponent<AudioSource>().Play();
        soldier3.active = true;
		StartCoroutine(Vyloz4());
	}
	
	public virtual IEnumerator Vyloz4()	{
		yield return new WaitForSeconds(1);
		GetComponent<AudioSource>().Play();
        soldier4.active = true;
		StartCoroutine(Vyloz5());
	}
	
	public virtual IEnumerator Vyloz5()	{
		yield return new WaitForSeconds(1);
		GetComponent<AudioSource>().Play();
        soldier5.active = true;
		StartCoroutine(Vyloz6());
	}
	
	public virtual IEnumerator Vyloz6()	{
		yield return new WaitForSeconds(1);
		GetComponent<AudioSource>().Play();
        soldier6.active = true;
		StartCoroutine(Vyloz7());
	}
	
	public virtual IEnumerator Vyloz7()	{
		yield return new WaitForSeconds(1);
		GetComponent<AudioSource>().Play();
		soldier7.active = true;
		// Mission 15 advances only to waypoint 3, while every other mission reaching here moves to
		// waypoint 4.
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
