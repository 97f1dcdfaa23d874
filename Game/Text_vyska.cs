/*
 * Shows the altitude reading on a TextMesh. In Start it also reads the saved "vehicle" preference
 * to set the static vehicle flags uh60 and ka50 here, and Flir_script.Apache, which the speed
 * scripts also consult. Start scales the character size for two screen cases and stores it. Update
 * chooses size, colour, visibility and label format from the camera-mode, crash and vehicle flags,
 * and restores the stored size outside the cockpit and third-person views. The flags are static,
 * so they keep their values until this Start runs again.
 */
using UnityEngine;

[System.Serializable]
public class Text_vyska : MonoBehaviour {
	
	public TextMesh Text;
	
	private string vehicle;
	public string vyska;
	
	private float posY;
	private float textSize;
	
	public static bool uh60;
	/// <summary>
	/// Read by Text_rychlost as well to pick its layout.
	/// </summary>
	public static bool ka50;

	public virtual void Start () {
	
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920){
			( GetComponent( "TextMesh" ) as TextMesh ).characterSize = ( GetComponent( "TextMesh" ) as TextMesh ).characterSize * 1.49f;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334){
			( GetComponent( "TextMesh" ) as TextMesh ).characterSize = ( GetComponent( "TextMesh" ) as TextMesh ).characterSize * 1.39f;
		}
		
		textSize = ( GetComponent( "TextMesh" ) as TextMesh ).characterSize;
		
		// An empty or unknown vehicle string clears all three flags.
		vehicle = PlayerPrefs.GetString("vehicle");
		
		if (vehicle == "uh60"){
			uh60 = true;
		}
		else {
			uh60 = false;
		}
		
		if (vehicle == "ka50"){
			ka50 = true;
		}
		
		else {
			ka50 = false;
		}
		
		// Three vehicle names share the Apache layout; "ka50" is not among them, so Start never
		// sets ka50 and Apache together.
		if (vehicle == "apache" || vehicle == "cobra" || vehicle == "tiger") {
			Flir_script.Apache = true;
		}
		else {
			Flir_script.Apache = false;
		}	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		if (Flir_script.inCockpit) {
			
			if (Flir_script.Apache){
				( GetComponent( "TextMesh" ) as TextMesh ).characterSize = 1f;
			}
			
			// Tested after the Apache size, so ka50 takes the 0.8 size if both flags are set.
			if (ka50){
				( GetComponent( "TextMesh" ) as TextMesh ).characterSize = 0.8f;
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
					// With vyskaInt 350 the text is " 350"; ka50 produces the same text, and only
					// the default case adds "ALT: " and " ft".
					vyska = " " + Dashboard_Gauges_Script.vyskaInt;
					Text.text = vyska;
				}
				
				else if (ka50){
					vyska = " " + Dashboard_Gauges_Script.vyskaInt + string.Empty;
					Text.text = vyska;
				}
			
				else {
					vyska = "ALT: " + Dashboard_Gauges_Script.vyskaInt + " ft";
					Text.text = vyska;
				}
			}
		
			if (helicopter_script.crashedHelicopter){
				renderer.enabled = false;
			}
		}
		
		else if (Flir_script.inThird){
				
			// The third-person view always shows green "ALT: ... ft" text unless the vehicle is
			// ka50, in which case the text is hidden.
			if (!ka50){
				renderer.material.color = new Color (0, 1, 0, 2);
				vyska = "ALT: " + Dashboard_Gauges_Script.vyskaInt + " ft";
				Text.text = vyska;
				renderer.enabled = true;
			}
		
			if (ka50){
				renderer.enabled = false;
			}
		}
		
		else {
			( GetComponent( "TextMesh" ) as TextMesh ).characterSize = textSize;
		}
	}
}
