/*
 * Shows this renderer only while rotor_Velocity exceeds 0.15, whatever the FLIR state; Awake hides
 * it.
 */
using UnityEngine;

[System.Serializable]
public class vrtule_fast_tail_UH60 : MonoBehaviour {
	
	public virtual void  Awake (){
		GetComponent<Renderer>().enabled = false;
	}
	
	public virtual void  Update (){

		if (helicopter_script.rotor_Velocity > 0.15f )
		GetComponent<Renderer>().enabled = true;
		else GetComponent<Renderer>().enabled = false;
			

		}
	}
