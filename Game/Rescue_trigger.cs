/*
 * Runs a rescue while player_collider stays in this trigger. The timer t counts up and the audio
 * clip plays; after 10 seconds, rescued is set and rescuing is cleared. Leaving the trigger resets
 * t and stops the rescue.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Rescue_trigger : MonoBehaviour
{
	public GameObject player_collider, rescue_target;
	public static bool rescued, rescuing;
	public float t;
	public virtual void  Start (){
		rescued = false;
		rescuing = false;
	}

	public virtual void  Update (){
		if(rescuing){
			// While rescuing is set, rescue_target is destroyed on the first frame.
			Destroy(rescue_target);
		}
	}
    
	public virtual void  OnTriggerEnter ( Collider other   ){
		if(other.gameObject == player_collider)
			t = 0;
	}
	
	public virtual IEnumerator  OnTriggerStay ( Collider other   ){
		if(other.gameObject == player_collider){
			rescuing = true;
			t += Time.deltaTime;
	
			// For example, once t passes 10 seconds, the else branch marks the rescue complete.
			if(t <= 10){
				if(!audio.isPlaying){
					audio.Play();
					yield return new WaitForSeconds(audio.clip.length);
				}
			}
			else{
				rescued = true;
				rescuing = false;
			}
		}
  	}
	
	public virtual void  OnTriggerExit ( Collider other   ){
		if(other.gameObject == player_collider){
			t = 0;
			rescuing = false;
		}
  	}
}
