using UnityEngine;

/// <summary>
/// OnTriggerStay reasserts the static inRadius on every physics step the player stays inside, and
/// the flag is cleared on exit.
/// </summary>
public class rpg_radius : MonoBehaviour {
	public static bool inRadius;
	public GameObject player;
	
	// Use this for initialization
	void Awake ()
	{
		inRadius = false;
	}
	
	void OnTriggerStay(Collider other){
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
