/*
 * A second altitude readout that uses fixed character sizes on the larger screen case: 1.2 in the
 * cockpit and 1.3 otherwise. Each frame it formats vyskaInt as a bare number for the Apache flag
 * or as an "ALT:" label in the cockpit, and as green "ALT: ... ft" text in the third-person view.
 */
using UnityEngine;

[System.Serializable]
public class Text_vyska_napis : MonoBehaviour {
	
	public TextMesh Text;
	public string vyska;
	
	public virtual void Update () {
		
		if (Flir_script.inCockpit) {
		
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920) {
				( GetComponent( "TextMesh" ) as TextMesh ).characterSize = 1.2f;
			}
			
			if (!helicopter_script.crashedHelicopter){
				
				renderer.enabled = true;
			
				if (HUD_color.hudColor == 1){
					renderer.material.color = new Color (0, 1, 0, 2);
				}
				
				if (HUD_color.hudColor == 2){
					renderer.material.color = new Color (1, 0, 0, 1);
				}
				
				if (HUD_color.hudColor == 3){
					renderer.material.color = Color.yellow;
				}

				if (Flir_script.Apache){
					vyska = " " + Dashboard_Gauges_Script.vyskaInt;
					Text.text = vyska;
				}
				
				else {
					// A value of 350 renders as "ALT: 350ft" here and as "ALT: 350 ft" in the
					// third-person view.
					vyska = "ALT: " + Dashboard_Gauges_Script.vyskaInt + "ft";
					Text.text = vyska;
				}
			}
			
			// Hides the label after a crash; the colour and text above were not refreshed in that
			// frame.
			if (helicopter_script.crashedHelicopter){
				renderer.enabled = false;
			}
		}
		
		else if (Flir_script.inThird){
			
			renderer.material.color = new Color (0, 1, 0, 2);
			vyska = "ALT: " + Dashboard_Gauges_Script.vyskaInt + " ft";
			Text.text = vyska;
			renderer.enabled = true;
			// On the larger screen case, third-person text is 1.3, a little larger than the 1.2
			// cockpit size.
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920) {
				( GetComponent( "TextMesh" ) as TextMesh ).characterSize = 1.3f;
			}
		}
		
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920) {
			( GetComponent( "TextMesh" ) as TextMesh ).characterSize = 1.3f;
		}
	}
}
