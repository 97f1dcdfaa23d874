/*
 * Swaps seven seated soldier models for active standing ones, one at a time, once a matching
 * collider stays in this trigger while gate_v22.gateIsOn is false. Start hides the standing
 * soldiers and shows the seated ones. OnTriggerEnter raises shownote. OnTriggerStay starts a chain
 * of coroutines and moves target_waypoint on to waypoint 4. The static splneno flag lets that
 * unload happen at most once until Start runs again.
 */
using UnityEngine;
using System.Collections;

public class trigger_landing_in_31 : MonoBehaviour {
	public Collider coll; 	static public bool splneno; 
	public GameObject soldier1; 	public GameObject soldier2; 	public GameObject soldier3;	public GameObject soldier4; 	public GameObject soldier5; 	public GameObject soldier6; 	public GameObject soldier7; 
	public GameObject SIT_soldier1; 	public GameObject SIT_soldier2; 	public GameObject SIT_soldier3;	public GameObject SIT_soldier4; 	public GameObject SIT_soldier5; 	public GameObject SIT_soldier6; 	public GameObject SIT_soldier7;
	
	static public bool shownote;
	public bool release_parachute;

	    void Start () {
		
		// splneno is static, so resetting it here also resets it for every other instance of this
		// script.
		splneno = false;
		
		soldier1.active = false;
		soldier2.active = false;
		soldier3.active = false;
		soldier4.active = false;
		soldier5.active = false;
		soldier6.active = false;
		soldier7.active = false;
		
		SIT_soldier1.active = true;
		SIT_soldier2.active = true;
		SIT_soldier3.active = true;
		SIT_soldier4.active = true;
		SIT_soldier5.active = true;
		SIT_soldier6.active = true;
		SIT_soldier7.active = true;
		
		shownote = false;
		release_parachute = false;
		
		}
	
	    void Update () {
		
}
	
	void OnTriggerEnter (Collider other) {
	  
		// Either test is enough: a collider on an object named "Collider", or the coll reference
		// itself.
		if (other.gameObject.name == "Collider" || other == coll ) {
			shownote = true;
			
			}

		}
	
	void OnTriggerStay (Collider other) {
		// Checking splneno first stops later frames of the same stay from starting a second unload
		// chain.
		if (gate_v22.gateIsOn == false && splneno == false)
		if (other.gameObject.name == "Collider" || other == coll ) {
			
				trigger_landing_in_31.splneno = true;
		StartCoroutine(Vyloz ());
			target_waypoint.waypoint3_reached = true;
			target_waypoint.waypoint_nr = 4;
			
			
			}

		}
	
        	public IEnumerator Vyloz ()
	{
	 	// Each step waits and then starts the next, so the first soldier appears after 1 second
	 	// and the seventh after 1 + 6 × 0.5 = 4 seconds.
	 	yield return new WaitForSeconds(1);
		// Clearing the parent leaves the soldier where it is instead of moving with its former
		// parent.
		soldier1.transform.parent = null;
		
		soldier1.active = true;
		
		SIT_soldier1.active = false;

		StartCoroutine(Vyloz2());
		
		}	
		
	public IEnumerator Vyloz2 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		soldier2.transform.parent = null;
		
		soldier2.active = true;
		
		SIT_soldier2.active = false;
	
		StartCoroutine(Vyloz3());
		}
		
		
	public IEnumerator Vyloz3 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		soldier3.transform.parent = null;
		
		soldier3.active = true;
		
		SIT_soldier3.active = false;
	
		StartCoroutine(Vyloz4());
		}		
		
public IEnumerator Vyloz4 ()
	{
	 	yield return new WaitForSeconds(0.5f);

		soldier4.transform.parent = null;
		
		soldier4.active = true;
		
		SIT_soldier4.active = false;
	
		StartCoroutine(Vyloz5());
		}	

	public IEnumerator Vyloz5 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		soldier5.transform.parent = null;
		
		soldier5.active = true;
		
		SIT_soldier5.active = false;
	
		StartCoroutine(Vyloz6());
		}	
		
	public IEnumerator Vyloz6 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		soldier6.transform.parent = null;
		
		soldier6.active = true;
		
		SIT_soldier6.active = false;
	
		StartCoroutine(Vyloz7());
		}		
	
	public IEnumerator Vyloz7 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		soldier7.transform.parent = null;
		
		soldier7.active = true;
		
		SIT_soldier7.active = false;
	
		
		}
	
}
