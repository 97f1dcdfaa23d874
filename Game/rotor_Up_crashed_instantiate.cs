using UnityEngine;

public class rotor_Up_crashed_instantiate : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {
		
		renderer.enabled = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Rotor_Destruction_Script.main_Rotor_Crashed) {
			audio.Play();
			renderer.enabled = true;
			Rotor_Destruction_Script.main_Rotor_Crashed = false;
		}
		
	}
}
