/*
 * A second speed readout that sets fixed character sizes instead of restoring a stored one. It
 * formats the cockpit label with a "kts" suffix, except for the Apache flag, which shows the bare
 * number. It writes its own static rychlost each frame.
 */
using UnityEngine;

[System.Serializable]
public class Text_rychlost_napis : MonoBehaviour {
	
	public TextMesh Text;
	public static string rychlost;
	
	public virtual void Update () {
		
		if (Flir_script.inCockpit) {
		
			// Sets an absolute size of 1.2 in the cockpit on the larger screen case; other screens
			// keep the size from the Inspector or from an earlier frame.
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

				// Only the Apache flag changes the format here; ka50 is not checked.
				if (Flir_script.Apache){
					rychlost = string.Empty + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f);
					Text.text = rychlost;
				}
				
				else {
					rychlost = "SPD: " + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f) + " kts"; 
					Text.text = rychlost;
				}
			}
			
			if (helicopter_script.crashedHelicopter){
				renderer.enabled = false;
			}
		}
		
		else if (Flir_script.inThird){
			
			renderer.material.color = new Color (0, 1, 0, 2);
			rychlost = "SPD: " + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f) + " kts"; 
			Text.text = rychlost;
			renderer.enabled = true;
			// This test and the one on the final branch both force 1.3 on the large-screen case,
			// so that size holds outside the cockpit in either view.
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920) {
				( GetComponent( "TextMesh" ) as TextMesh ).characterSize = 1.3f;
			}
		}
		
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920) {
			( GetComponent( "TextMesh" ) as TextMesh ).characterSize = 1.3f;
		}
	}
}
