/*
 * During a rescue, eases this object each frame toward chain element 1 and then element 4. It
 * shows vojak only when the scaled dashboard speed is below 15, and hides vojak outside a rescue
 * or once rescued.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Rescue_target_moveDown : MonoBehaviour
{
	public Transform[] chain;
	public GameObject vojak;
	
	// Use this for initialization
	public virtual void  Start (){
		vojak.active = false;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		if(Rescue_trigger.rescuing){		
			// For example, a rychlostInt of 38 gives 38 / 2.532 ≈ 15.0, which hides vojak.
			if(Dashboard_Gauges_Script.rychlostInt/2.532f >= 15){
				vojak.active = false;
			}
			else{
				vojak.active = true;
			}
		// The chain array needs at least five entries, because index 4 is read.
		transform.position = Vector3.Lerp(transform.position, chain[1].position, Time.deltaTime * 1);
		transform.position = Vector3.Lerp(transform.position, chain[4].position, Time.deltaTime * 0.5f);
		}
		else{
			vojak.active = false;
		}
		
		// This check comes after the rescuing branch, so rescued always wins over it.
		if(Rescue_trigger.rescued){
			vojak.active = false;
		}
		
  	}
	
	public virtual IEnumerator  Delay (){ 
		yield return new WaitForSeconds(1);
  	}
}
