/*
 * While rpg_radius reports the player and the helicopter is intact, this launcher picks the
 * nearest Player-tagged object each frame as the static rocket_target, eases toward it and fires
 * from spawnPoint. The static fired flag then blocks further shots for 30 seconds.
 */
using UnityEngine;
using System.Collections;

public class rpg_rotation : MonoBehaviour {
	public float damp = 1;
	public Transform rocketPrefab;
	public int savedTime;
	public static bool fired;
	public static  Transform rocket_target;
	public GameObject [] mytargets;
	public int curtarget;

	void Awake(){
		mytargets = GameObject.FindGameObjectsWithTag("Player");
		
		rpg_radius.inRadius = false;
		helicopter_script.crashedHelicopter = false;
		fired = false;
	}

	void Update () {
		Quaternion rot = new Quaternion();

		if(rpg_radius.inRadius) {
			
			if(helicopter_script.crashedHelicopter == false) {

				mytargets = GameObject.FindGameObjectsWithTag("Player");
				
				GameObject targ = null;
				
				if(mytargets.Length > 0) {
					targ = mytargets[0];
					int i = 0;
					// The best distance is seeded with element 0, and ties keep the earlier index
					// because the comparison is strict; distances 12, 5, 5 select index 1.
					float distance = Vector3.Distance(transform.position, mytargets[0].transform.position);
					
					while (i < mytargets.Length) { 
						
						float thisDistance = Vector3.Distance(transform.position, mytargets[i].transform.position);
						if(thisDistance < distance) {
							targ = mytargets[i];
							distance = thisDistance;
						}
						
						i++;
						
					}
				}
				
				// With no Player-tagged objects targ stays null, and rocket_target keeps its
				// previous value.
				if(targ) {
					rocket_target = targ.transform;
				}

			
			
			
			
			if(rocket_target) {
				rot = Quaternion.LookRotation(rocket_target.position - transform.position);
				
				// Time.deltaTime * damp is the Slerp fraction, so damp 1 closes only about
				// deltaTime of the remaining angle per frame.
				transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * damp);
				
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
	
	
	
	void  Shoot (){
		if(!fired) {
			Instantiate(rocketPrefab,transform.Find("spawnPoint").transform.position,transform.Find("spawnPoint").transform.rotation);
			incoming_missile.showNote = true;
			fired = true;
			StartCoroutine(Delay());
		}



	}
}
