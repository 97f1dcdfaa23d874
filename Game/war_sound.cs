/*
 * Plays this object's AudioSource each time a collider tagged Friendly enters its trigger,
 * restarting it if already playing.
 */
using UnityEngine;

[System.Serializable]
public class war_sound : MonoBehaviour {

	
	
	public GameObject target;
	public virtual void  Start (){
	
		}
		
	public virtual void  OnTriggerEnter ( Collider other  ){

		if (other.gameObject.tag == "Friendly")
		{

		GetComponent<AudioSource>().Play();

	}	
	}
}
