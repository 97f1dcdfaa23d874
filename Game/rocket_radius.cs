/*
 * The static inRadius is true only while the assigned player object is inside this trigger; other
 * colliders, wingman included, change nothing.
 */
using UnityEngine;

public class rocket_radius : MonoBehaviour {
	public static bool inRadius;
	public GameObject player;
	public GameObject wingman;

	// Use this for initialization
	void Awake ()
	{
		inRadius = false;
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject == player) {
			inRadius = true;
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.gameObject == player) {
			inRadius = false;
		}
	}
}
