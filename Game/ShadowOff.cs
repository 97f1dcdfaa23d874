/*
 * Shows the shadow object each frame only while the ground distance is under 20 units.
 */
using UnityEngine;

[System.Serializable]
public class ShadowOff : MonoBehaviour {

	public GameObject shadow;
	
	public virtual void Awake (){
		
		useGUILayout = false;

		shadow.active = true;
		
	}

	public virtual void Update (){

		if(Dashboard_Gauges_Script.groundHit.distance < 20)
		
			shadow.active = true;

		else
			shadow.active = false;

	}

}
