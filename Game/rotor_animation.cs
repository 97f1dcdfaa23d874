using UnityEngine;

public class rotor_animation : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
		animation ["rotorUp_start"].layer = 0;
		animation ["rotorUp_off"].layer = 1;
		}
	
	// Update is called once per frame
	void Update () {
		

		if(engine_button.engineOff) {
						if(engine_button.starting) {
				
						}
				} else if(engine_button.rotationTurningOff) {
				
				}
	
	}

}
