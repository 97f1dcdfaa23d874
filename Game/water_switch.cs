/*
 * Keeps one of two water objects active: FlirWater while FLIR mode is on, SmartWater otherwise.
 */
using UnityEngine;

[System.Serializable]
public class water_switch : MonoBehaviour {
	
	
	public GameObject SmartWater;
	public GameObject FlirWater;
	 
	public virtual void  Start (){

	SmartWater.active = true;
	FlirWater.active = false;

	}	
	
	public virtual void  Update (){
		if (Flir_script.inFlir == true) {

		SmartWater.active = false;
		FlirWater.active = true;
	} else 
	    {

		SmartWater.active = true;
		FlirWater.active = false;


	}
}
}
