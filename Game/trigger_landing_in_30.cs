/*
 * Pick-up zone: standing soldiers wait until the helicopter's collider enters. The Vyloz chain
 * then swaps each one for its seated counterpart with a sound, and target_waypoint moves to
 * waypoint 3. trigger_landing_30 checks the static splneno, which is set on entry, before the
 * drop-off. Once trigger_landing_30.splneno is set, Update keeps the seated soldiers hidden.
 */
using UnityEngine;
using System.Collections;

public class trigger_landing_in_30 : MonoBehaviour  {
	public Collider coll; 	static public bool splneno; 
	public GameObject soldier1; 	public GameObject soldier2; 	public GameObject soldier3;	public GameObject soldier4; 	public GameObject soldier5; 	public GameObject soldier6; 	public GameObject soldier7; 
	public GameObject SIT_soldier1; 	public GameObject SIT_soldier2; 	public GameObject SIT_soldier3;	public GameObject SIT_soldier4; 	public GameObject SIT_soldier5; 	public GameObject SIT_soldier6; 	public GameObject SIT_soldier7;

	    void Start () {
		
		// Static fields outlive the scene, so this reset keeps an earlier pick-up from counting.
		splneno = false;
		
		soldier1.active = true;
		soldier2.active = true;
		soldier3.active = true;
		soldier4.active = true;
		soldier5.active = true;
		soldier6.active = true;
		soldier7.active = true;
		
		SIT_soldier1.active = false;
		SIT_soldier2.active = false;
		SIT_soldier3.active = false;
		SIT_soldier4.active = false;
		SIT_soldier5.active = false;
		SIT_soldier6.active = false;
		SIT_soldier7.active = false;
		
		}
	
	    void Update () {
		

		// Runs every frame once the drop-off is signalled, so seated soldiers stay hidden even if
		// a Vyloz step turns one on later.
		if (trigger_landing_30.splneno){
		
		SIT_soldier1.active = false;
		SIT_soldier2.active = false;
		SIT_soldier3.active = false;
		SIT_soldier4.active = false;
		SIT_soldier5.active = false;
		SIT_soldier6.active = false;
		SIT_soldier7.active = false;
		
		}
	}
	
	void OnTriggerEnter (Collider other) {
	
		if (other.gameObject.name == "Collider" || other == coll ) {
			
			// Set at entry, before any soldier has moved, so trigger_landing_30 accepts the
			// drop-off even while this chain is still running.
			trigger_landing_in_30.splneno = true;
			StartCoroutine(Vyloz ());
			target_waypoint.waypoint2_reached = true;
			target_waypoint.waypoint_nr = 3;
			
			
			}

		}
	
        	public IEnumerator Vyloz ()
	{
	 	// soldier1 sits at 1 second and each next one 0.5 seconds later, so soldier7 sits 4
	 	// seconds after entry.
	 	yield return new WaitForSeconds(1);
		soldier1.active = false;
		
		audio.Play();
		
		SIT_soldier1.active = true;

		StartCoroutine(Vyloz2());
		
		}	
		
	public IEnumerator Vyloz2 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		soldier2.active = false;
		
		audio.Play();
		
		SIT_soldier2.active = true;
	
		StartCoroutine(Vyloz3());
		}
		
		
	public IEnumerator Vyloz3 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		audio.Play();

		soldier3.active = false;
		
		SIT_soldier3.active = true;
	
		StartCoroutine(Vyloz4());
		}		
		
public IEnumerator Vyloz4 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		audio.Play();

		soldier4.active = false;
		
		SIT_soldier4.active = true;
	
		StartCoroutine(Vyloz5());
		}	

	public IEnumerator Vyloz5 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		audio.Play();
		
		soldier5.active = false;
		
		SIT_soldier5.active = true;
	
		StartCoroutine(Vyloz6());
		}	
		
	public IEnumerator Vyloz6 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		audio.Play();
		
		soldier6.active = false;
		
		SIT_soldier6.active = true;
	
		StartCoroutine(Vyloz7());
		}		
	
	public IEnumerator Vyloz7 ()
	{
	 	yield return new WaitForSeconds(0.5f);
		audio.Play();
		
		soldier7.active = false;
		
		SIT_soldier7.active = true;
	
		
		}
	
}
