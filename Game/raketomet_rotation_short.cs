/*
 * While rocket_radius_short reports the player inside its trigger and the helicopter has not
 * crashed, this launcher snaps to face the static rocket_target and fires one rocketPrefab from
 * its spawnPoint_short child.
 */
using UnityEngine;
using System.Collections;

public class raketomet_rotation_short : MonoBehaviour {
	public float damp = 1;
	public Transform rocketPrefab;
	public int savedTime;
	public static bool fired;
	public Transform target;
	public static Transform rocket_target;
	public GameObject [] mytargets;
	public int curtarget;

	void Awake(){
		rocket_radius_short.inRadius = false;
		helicopter_script.crashedHelicopter = false;
		fired = false;
		
		// rocket_target is static, so all instances share whichever target the last Awake
		// assigned.
		rocket_target = target;

	}

	void Update () {
		Quaternion rot = new Quaternion();

		if(rocket_radius_short.inRadius) {
			
			if(helicopter_script.crashedHelicopter == false) {
			
			
			if(rocket_target) {
				transform.LookAt(rocket_target);


				Shoot();
			}
			}
				
		}
		
	}
	
	IEnumerator  Delay (){
		
		
		if(fired) {
			yield return new WaitForSeconds(30);
			fired = false;
		}
		
		
		yield return null;
	}
	
	
	
	void Shoot (){
		// fired is static, so one shot blocks every instance of this class until Delay clears it
		// 30 seconds later.
		if(!fired) {
			Instantiate(rocketPrefab,transform.Find("spawnPoint_short").transform.position,transform.Find("spawnPoint_short").transform.rotation);
			incoming_missile.showNote = true;
			fired = true;
			StartCoroutine(Delay());
		}
		
		
		
	}
}
