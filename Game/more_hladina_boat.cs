/*
 * Makes this collider solid when the boat chopper hits it, and turns it into a trigger when the
 * player hits it.
 */
using UnityEngine;

[System.Serializable]
public class more_hladina_boat : MonoBehaviour {
	
	public GameObject boat_chopper;
	public GameObject player;
	void OnCollisionEnter (Collision other)
	{
		
		if(other.gameObject == boat_chopper)
		{
		collider.isTrigger = false;
		}
		
		if(other.gameObject == player)
		{
		collider.isTrigger = true;
		}
		
	}

}
