/*
 * This homing rocket serves the short launcher: it steers toward
 * raketomet_rotation_short.rocket_target, flies forward at Speed and expires after timeOut
 * seconds. Any collision, or a trigger contact with an object named Collider, rotor_down or
 * main_Rotor, spawns explosion and removes the rocket. The trigger case also zeroes
 * Rotor_Destruction_Script.health and turns Hover off.
 */
using UnityEngine;
using System.Collections;

public class rocket_destroy_short : MonoBehaviour {
	
	public float timeOut = 10.0f;
	public bool detachChildren = false;
	public Transform target;
	public float Speed;
	public float Turn;
	
	public GameObject incomingPrefab;
	public GameObject explosion;
	// Use this for initialization
	void Awake () {
		
		Invoke("DestroyNow", timeOut);
		
		Instantiate(incomingPrefab);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		target = raketomet_rotation_short.rocket_target;
		
		// Each frame closes the fraction Turn * deltaTime of the gap to the target heading; Turn 6
		// at 30 fps closes a fifth.
		transform.rotation = Quaternion.Slerp(transform.rotation,
		                                      Quaternion.LookRotation(target.transform.position - transform.position), 
		                                      Turn * Time.deltaTime);
		
		
		transform.position += transform.forward * Speed* Time.deltaTime;
		
		// While the helicopter is flagged crashed, every live rocket forces rotor velocity and
		// rotor health to zero on each frame.
		if(helicopter_script.crashedHelicopter) {
			helicopter_script.rotor_Velocity = 0;
			Rotor_Destruction_Script.health = 0;
			
		}
		
		
		
	}
	
	IEnumerator  Fly (){
		
		
		yield return new WaitForSeconds(0.25f);
		
		collider.isTrigger = false;
		
		
		yield return null;
	}
	
	
	
	
	
	void  DestroyNow (){
		if (gameObject) {
			if(detachChildren)
				transform.DetachChildren();
			incoming_missile.showNote = false;
			Destroy (gameObject);
			
		}
		
	}
	
	void OnCollisionEnter (){
		incoming_missile.showNote = false;
		Instantiate(explosion, transform.position, transform.rotation);
		Destroy(gameObject);
		
		
	}
	
	void OnTriggerEnter (Collider other){
		
		if(other.gameObject.name == "Collider" || other.gameObject.name == "rotor_down" || other.gameObject.name == "main_Rotor") {
			incoming_missile.showNote = false;
			Rotor_Destruction_Script.health = 0;
			Hover.hoverIsOn = false;
			Instantiate(explosion, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
	
	IEnumerator  Delay (){
		
		
		yield return new WaitForSeconds(0.35f);
		
		Destroy(gameObject);
		
		
		yield return null;
	}
}
