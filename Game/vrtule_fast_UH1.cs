/*
 * Shows this renderer only while rotor_Velocity exceeds 0.2, whatever the FLIR state; Awake hides
 * it.
 */
using UnityEngine;

[System.Serializable]
public class vrtule_fast_UH1 : MonoBehaviour {
	
	public virtual void  Awake (){
		GetComponent<Renderer>().enabled = false;
	}
	
	public virtual void  Update (){

		if (helicopter_script.rotor_Velocity > 0.2f)
		GetComponent<Renderer>().enabled = true;
		else GetComponent<Renderer>().enabled = false;
			

		}
	}
