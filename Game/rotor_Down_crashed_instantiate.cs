using UnityEngine;

public class rotor_Down_crashed_instantiate : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
		renderer.enabled = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Rotor_Destruction_Script.down_Rotor_Crashed) {
			renderer.enabled = true;
			Rotor_Destruction_Script.down_Rotor_Crashed = false;
		}

	}
}
