using UnityEngine;

public class rotor_animation : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
		animation ["rotorUp_start"].layer = 0;
		animation ["rotorUp_off"].layer = 1;
		}
	
	// Update is called once per frame
	void Update () {
		
		bool engineOffCondition = true;

		if(engine_button.engineOff == engineOffCondition) {
						if(engine_button.starting == engineOffCondition) {
				
						}
				} else if(engine_button.rotationTurningOff == engineOffCondition) {
				
				}
	
	}

}
