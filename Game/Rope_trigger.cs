/*
 * Counts how long the player collider stays inside this trigger and sets the static rescued flag
 * after more than 5 s, showing ropes and playing the sound meanwhile. Entering or leaving resets
 * the count to zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Rope_trigger : MonoBehaviour {

	public GameObject player_collider;
	public GameObject rescue_target;

	public static bool rescued;
	public static bool rescuing;
	
	public float t;

	public GameObject ropes;

	public virtual void Start () {

		rescued = false;
		rescuing = false;
		ropes.active = false;

	}

	public virtual void Update () {

		if (rescuing) {
		}

	}

	public virtual void OnTriggerEnter (Collider other){

		if(other.gameObject == player_collider){
			t = 0f;
		}

	}

	/// <summary>
	/// Unity calls this on every physics step during overlap. At a 0.02 s step, t passes 5 after
	/// about 251 calls. Each call starts a new coroutine, so the isPlaying check is what stops the
	/// sound from restarting.
	/// </summary>
	public virtual IEnumerator OnTriggerStay (Collider other){

		if(other.gameObject == player_collider && rescued == false){

			rescuing = true;
			ropes.active = true;

			t+= Time.deltaTime;

				if(t > 5) {

					rescued = true;
					rescuing = false;
					ropes.active = false;

				} else if (GetComponent<AudioSource>().isPlaying == false) {

					GetComponent<AudioSource>().Play();

					yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);

				}

		}

	}

	public virtual void OnTriggerExit (Collider other){

		if(other.gameObject == player_collider){

			t = 0f;
			rescuing = false;
			ropes.active = false;
		}

	}

}
