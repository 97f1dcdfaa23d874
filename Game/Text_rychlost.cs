/*
 * Shows the rounded speed reading on a TextMesh, rebuilds it every frame from the static speed
 * value in Dashboard_Gauges_Script, and publishes the same string in the static rychlost. Start
 * scales the character size once for two screen cases and stores the result. Update then picks
 * size, colour, visibility and label format from the static camera-mode, crash and vehicle flags,
 * and restores the stored size when neither the cockpit nor the third-person view is active.
 */
using UnityEngine;

[System.Serializable]
public class Text_rychlost : MonoBehaviour {
	
	public TextMesh Text;
	/// <summary>
	/// Static, so the last string written by any instance can be read by other scripts.
	/// </summary>
	public static string rychlost;
	
	private float posY;
	/// <summary>
	/// Character size after the screen scaling in Start; Update restores it outside the cockpit and
	/// third-person views.
	/// </summary>
	private float textSize;

	public virtual void Start () {
		
		posY = transform.position.y;
		
		// The 1.49 case is tested first, so a device that matches both conditions gets only that
		// factor; a base size of 0.1 becomes 0.149.
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920){
			( GetComponent( "TextMesh" ) as TextMesh ).characterSize = ( GetComponent( "TextMesh" ) as TextMesh ).characterSize * 1.49f;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334){
			( GetComponent( "TextMesh" ) as TextMesh ).characterSize = ( GetComponent( "TextMesh" ) as TextMesh ).characterSize * 1.39f;
		}
	
		// Captured after scaling, so the restored size already includes the screen factor.
		textSize = ( GetComponent( "TextMesh" ) as TextMesh ).characterSize;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		if (Flir_script.inCockpit) {
			
			if (Flir_script.Apache){
				( GetComponent( "TextMesh" ) as TextMesh ).characterSize = 1f;
			}
			
			// Checked after the Apache size, so if both flags are set the 0.8 size wins.
			if (Text_vyska.ka50){
				( GetComponent( "TextMesh" ) as TextMesh ).characterSize = 0.8f;
			}
			
			if (!helicopter_script.crashedHelicopter){
				
				renderer.enabled = true;
	
				// Each of the values 1, 2 and 3 sets its own colour; any other value leaves the
				// current material colour unchanged.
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
					// A speed value of 253 gives 253 / 2.532 ≈ 99.9, which rounds to 100.
					rychlost = string.Empty + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f);
					Text.text = rychlost;
				}
				
				else if (Text_vyska.ka50){
					rychlost = string.Empty + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f) + string.Empty; 
					Text.text = rychlost;
				}
				else {
					rychlost = "SPD: " + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f) + string.Empty; 
					Text.text = rychlost;
				}					
			}
		
			// Hides the text after a crash; the block above was skipped in that case, so the text
			// is not refreshed.
			if (helicopter_script.crashedHelicopter){
				renderer.enabled = false;
			}
		} 
		
		else if (Flir_script.inThird){
				
			// The third-person view always uses green and the "kts" suffix, whatever HUD_color
			// says; with ka50 set the text is hidden instead.
			if (!Text_vyska.ka50){
				renderer.material.color = new Color (0, 1, 0, 2);
				rychlost = "SPD: " + Mathf.Round(Dashboard_Gauges_Script.rychlostInt / 2.532f) + " kts"; 
				Text.text = rychlost;
				renderer.enabled = true;
			}
		
			if (Text_vyska.ka50){
				renderer.enabled = false;
			}	
		}
		
		else {
			( GetComponent( "TextMesh" ) as TextMesh ).characterSize = textSize;
		}
	}
}
