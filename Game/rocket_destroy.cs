/*
 * This homing rocket reads raketomet_rotation.rocket_target each frame, turns toward it and moves
 * forward at Speed. It removes itself after timeOut seconds, on any collision, on touching an
 * object named Apache_2 or player_Helicopter, or once Apache_2_collider.ApacheHit is set. Every
 * path except the ApacheHit one also hides the incoming_missile note.
 */
using UnityEngine;
using System.Collections;

public class rocket_destroy : MonoBehaviour {

    public float timeOut = 10.0f;
    public bool detachChildren = false;
    public Transform target;
    public float Speed;
    public float Turn;

    public GameObject incomingPrefab;
    // Use this for initialization
    void Awake () {
		
        // Schedules DestroyNow after timeOut seconds, 10 by default, so a rocket that never hits
        // still expires.
        Invoke("DestroyNow", timeOut);

        Instantiate(incomingPrefab);

    }
	
	// Update is called once per frame
	void Update () {
		
		target = raketomet_rotation.rocket_target;
		
		// Slerp closes only the fraction Turn * deltaTime of the remaining angle each frame; Turn
		// 3 at 60 fps closes 5 percent, so the rocket curves rather than snapping.
		transform.rotation = Quaternion.Slerp(transform.rotation,
		                                      Quaternion.LookRotation(target.transform.position - transform.position), 
		                                      Turn * Time.deltaTime);
		
		
		transform.position += transform.forward * Speed* Time.deltaTime;
		
		
		if(Apache_2_collider.ApacheHit) {
		}
		
		
		
		if(Apache_2_collider.ApacheHit) {
			Destroy(gameObject);
			
			
		}
		
		if(helicopter_script.crashedHelicopter) {
			helicopter_script.rotor_Velocity = 0;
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
		Destroy(gameObject);
		
		
	}
	
	void OnTriggerEnter (Collider other){
		
		if(other.gameObject.name == "Apache_2" || other.gameObject.name == "player_Helicopter") {
			incoming_missile.showNote = false;
			Destroy(gameObject);
		}
	}
	
	IEnumerator  Delay (){
		
		
		yield return new WaitForSeconds(0.35f);
		
		Destroy(gameObject);
		
		
		yield return null;
	}
}
