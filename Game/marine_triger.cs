/*
 * Hides marines_waiting at start and shows it when a collider on an object named "trigger" enters
 * this object's trigger. When the static flag trigger_landing_vip.splneno is set, Update starts a
 * chain of coroutines that deactivates soldier1 to soldier6 in turn, each step starting the next.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class marine_triger: MonoBehaviour {
		public		GameObject marines_waiting;
		public		GameObject soldier1;
		public		GameObject soldier2;
		public		GameObject soldier3;
		public		GameObject soldier4;
		public		GameObject soldier5;
		public		GameObject soldier6;
	

				public void Start (){
				marines_waiting.active = false;
				}
				public void Update (){
				if (trigger_landing_vip.splneno) StartCoroutine (Vyloz ());
				}
				public void OnTriggerEnter (Collider other){
				if (other.gameObject.name == "trigger"){
					marines_waiting.active = true;
				}
				}

public IEnumerator Vyloz (){
	// The first step waits 1 s and each later step 0.5 s, so soldier6 goes off about 3.5 s after
	// Vyloz starts.
	yield return new WaitForSeconds (1);
	soldier1.active = false;
	StartCoroutine (Vyloz2());
}

public IEnumerator Vyloz2 (){
	yield return new WaitForSeconds (0.5f);
	soldier2.active = false;
	StartCoroutine (Vyloz3());
}

public IEnumerator Vyloz3 (){
	yield return new WaitForSeconds (0.5f);
	soldier3.active = false;
	StartCoroutine (Vyloz4());
}

public IEnumerator Vyloz4 (){
	yield return new WaitForSeconds (0.5f);
	soldier4.active = false;
	StartCoroutine (Vyloz5());
}

public IEnumerator Vyloz5 (){
	yield return new WaitForSeconds (0.5f);
	soldier5.active = false;
	StartCoroutine (Vyloz6());
}

public IEnumerator Vyloz6 (){
	yield return new WaitForSeconds (0.5f);
	soldier6.active = false;
}



}
