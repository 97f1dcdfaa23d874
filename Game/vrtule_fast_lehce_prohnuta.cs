/*
 * Shows this renderer only while rotor_Velocity is strictly between 0.4 and 0.5, whatever the FLIR
 * state.
 */
using UnityEngine;

[System.Serializable]
public class vrtule_fast_lehce_prohnuta : MonoBehaviour {
	
	public virtual void  Awake (){
		GetComponent<Renderer>().enabled = false;
	}
	
	public virtual void  Update (){

		if (helicopter_script.rotor_Velocity > 0.4f && helicopter_script.rotor_Velocity < 0.5f)
		GetComponent<Renderer>().enabled = true;
		else GetComponent<Renderer>().enabled = false;
			

		}
	}
