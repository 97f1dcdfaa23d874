/*
 * Drives one touch button that switches the shared v22_paka.current_mode to 2. Awake caches the
 * tint of tex, and Start places and sizes the GUITexture once for the detected device or screen
 * width. Update then runs each frame: it hides the button while Flir_script.inFlir is true and
 * shows On_texture only while mode 2 is active. On a new touch it applies mode 2 if
 * Dashboard_Gauges_Script.rychlostInt is below 400; otherwise it flashes the button red through
 * ChangeColor.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUI_v22_btn_tq : MonoBehaviour
{

	public Texture2D Off_texture;
	public Texture2D On_texture;
	public AudioSource v22_packa_audio;

	//temporary value for deafult color
	private Color defaultColor;

	//GUI
	public GUITexture tex;

	/// <summary>
	/// This runs before any red flash, so defaultColor holds the colour tex had in the scene; tex
	/// must be assigned there.
	/// </summary>
	public void Awake()

	{
		useGUILayout = false;

		guiTexture.enabled = true;
		// This texture lasts only until the first Update, which replaces it according to
		// current_mode.
		guiTexture.texture = On_texture;

		defaultColor = tex.color;
	}
		
	public void Start ()
	{

		// Branch order decides the layout. Any screen wider than 2000 pixels, or an iPad3Gen or
		// iPad4Gen, stops here and never reaches the width checks below. If no branch matches,
		// position and inset keep their scene values.
		if (Screen.width > 2000 || iPhone.generation == iPhoneGeneration.iPad3Gen || iPhone.generation == iPhoneGeneration.iPad4Gen) {
	

			if (Screen.width == 2732) {
				float offsetY=0.26f;
					Vector3 loc_w=transform.position;
					loc_w.y=offsetY;
					transform.position=loc_w;
//				iPAd - širka, výška
				float widthResolution = 272.0f;
				// pixelInset returns a Rect struct by value, so the copy is edited and then
				// assigned back; editing the copy alone would leave the texture unchanged.
				Rect guiRect =  guiTexture.pixelInset;
				guiRect.width = widthResolution;
				guiTexture.pixelInset=guiRect;
				
				float heightResolution = 204.0f;
				Rect guiRect1 = guiTexture.pixelInset;
				guiRect1.height = heightResolution;
				guiTexture.pixelInset = guiRect1;
				

			} else {
				float offsetY=0.26f;
				Vector3 loc_w=transform.position;
				loc_w.y=offsetY;
				transform.position=loc_w;
				
				//				iPAd - širka, výška
				int widthResolution = 160;
				Rect guiRect =  guiTexture.pixelInset;
				guiRect.width = widthResolution;
				guiTexture.pixelInset=guiRect;
				
				int heightResolution = 120;
				Rect guiRect1 = guiTexture.pixelInset;
				guiRect1.height = heightResolution;
				guiTexture.pixelInset = guiRect1;
			}

		} 
		else if (iPhone.generation == iPhoneGeneration.iPhone6Plus || Screen.width==1920) {
			// A 1920-wide screen reaches this branch because it is under the 2000 threshold above.
			float offsetY=0.26f;
			Vector3 loc_w=transform.position;
			loc_w.y=offsetY;
			transform.position=loc_w;
			
			int widthResolution = 160;
			Rect guiRect =  guiTexture.pixelInset;
			guiRect.width = widthResolution;
			guiTexture.pixelInset=guiRect;
			
			float heightResolution = 101.4f;
			Rect guiRect1 = guiTexture.pixelInset;
			guiRect1.height = heightResolution;
			guiTexture.pixelInset = guiRect1;
			
		}
		else if (iPhone.generation == iPhoneGeneration.iPhone6 || Screen.width==1334 ){
			float offsetY=0.27f;
			Vector3 loc_w=transform.position;
			loc_w.y=offsetY;
			transform.position=loc_w;
			float widthResolution = 93.6f;
			Rect guiRect =  guiTexture.pixelInset;
			guiRect.width = widthResolution;
			guiTexture.pixelInset=guiRect;

			float heightResolution = 70.2f;
			Rect guiRect1 = guiTexture.pixelInset;
			guiRect1.height = heightResolution;
			guiTexture.pixelInset = guiRect1;
		}
		else if (Screen.width==1024 || iPhone.generation == iPhoneGeneration.iPad2Gen || iPhone.generation==iPhoneGeneration.iPadMini1Gen){
			float offsetY=0.26f;
			Vector3 loc_w=transform.position;
			loc_w.y=offsetY;
			transform.position=loc_w;

			int widthResolution = 80;
			Rect guiRect =  guiTexture.pixelInset;
			guiRect.width = widthResolution;
			guiTexture.pixelInset=guiRect;

			int heightResolution = 60;
			Rect guiRect1 = guiTexture.pixelInset;
			guiRect1.height = heightResolution;
			guiTexture.pixelInset = guiRect1;
		}
		else if (iPhone.generation == iPhoneGeneration.iPhone5 || Screen.width==1136){
			float offsetY=0.27f;
			Vector3 loc_w=transform.position;
			loc_w.y=offsetY;
			transform.position=loc_w;

			int widthResolution = 80;
			Rect guiRect =  guiTexture.pixelInset;
			guiRect.width = widthResolution;
			guiTexture.pixelInset=guiRect;
			
			int heightResolution = 50;
			Rect guiRect1 = guiTexture.pixelInset;
			guiRect1.height = heightResolution;
			guiTexture.pixelInset = guiRect1;		
		}
		else if (iPhone.generation == iPhoneGeneration.iPhone4 || iPhone.generation == iPhoneGeneration.iPhone4S || iPhone.generation == iPhoneGeneration.iPodTouch4Gen || iPhone.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width==960 ){
			float offsetY=0.26f;
			Vector3 loc_w=transform.position;
			loc_w.y=offsetY;
			transform.position=loc_w;

			int widthResolution = 80;
			Rect guiRect =  guiTexture.pixelInset;
			guiRect.width = widthResolution;
			guiTexture.pixelInset=guiRect;
			
			int heightResolution = 60;
			Rect guiRect1 = guiTexture.pixelInset;
			guiRect1.height = heightResolution;
			guiTexture.pixelInset = guiRect1;
		}
	}

	
	//Update function
	public void Update ()
	{
		
	
		///turn on and off GUI BUtton...when the flir camera is in use - off, otherwise on
		if (Flir_script.inFlir == false) {
		guiTexture.enabled = true;
		} else {
		guiTexture.enabled = false;
		}	
		// The texture only mirrors the shared mode, so when GUI_v22_btn_verti sets mode 1, this
		// button shows Off_texture on the next frame.
		guiTexture.texture = v22_paka.current_mode == 2 ? On_texture : Off_texture;
		
		// Each touch is tested on its own. Once one touch sets mode 2, the rest fail the
		// current_mode check, but at high speed every matching touch plays both sounds and starts
		// its own flash.
		foreach (Touch touch in Input.touches){
		if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && Flir_script.inFlir != true && v22_paka.current_mode != 2){
				v22_packa_audio.audio.Play();
			// The comparison is strict: at 399 the mode becomes 2, and at exactly 400 or more it
			// is refused.
			if(Dashboard_Gauges_Script.rychlostInt<400){	
				
				v22_paka.current_mode = 2;
				
		
			}else{
			print ("Changing flaps to TAKE-OFF/TO few high speed");
			audio.Play();
						
			StartCoroutine(ChangeColor());
				}
			}
		}

	}
	
	/// <summary>
	/// Tints tex red for two seconds, then restores the cached colour. If a second flash starts
	/// during the first, the earlier coroutine restores the colour first, which cuts the later
	/// flash short.
	/// </summary>
	public IEnumerator ChangeColor()
	{
		tex.color = Color.red;
		yield return new WaitForSeconds (2);
		
		tex.color = defaultColor;
		yield return null;
	}
}	
