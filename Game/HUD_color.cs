/*
 * Shows a cockpit button that cycles the shared hudColor through 1, 2 and 3. Awake sets the icon,
 * hides the button and resets hudColor to 1. Start then places and sizes it for the device. Update
 * shows it only in the cockpit while the game is not paused, advances the colour on a click inside
 * it, and writes barva into hudColor each visible frame.
 */
using UnityEngine;

/*
 * 
 * Skript pro zmenu barvy HUD formatu
 * 
 */

[System.Serializable]
public class HUD_color : MonoBehaviour
{
	/// <summary>
	/// This field is static, so every instance and every reader shares one value, which Awake sets
	/// back to 1 on each load.
	/// </summary>
	public static int hudColor = 1;
	
	
	public Texture2D hudIcon;
	//temporary value for changing colors
	public int barva;
	public static bool changeFlirColor;

	public HUD_color()
	{
		// barva starts at 1 to agree with the hudColor set in Awake, so the first visible frame
		// does not change the colour.
		barva = 1; //green color as default

	}
	
	public void Start()
	{
		// Large screens and iPad3Gen or iPad4Gen get double the iPad2Gen position and size;
		// devices matching no branch keep their scene inset.
		if (Screen.width > 2000 || iPhone.generation == iPhoneGeneration.iPad3Gen || iPhone.generation == iPhoneGeneration.iPad4Gen) {
			int PositionX=880;
			// pixelInset returns a copy of the Rect, so each field change is assigned back,
			// leaving the other fields as they were.
			Rect guiRect =  guiTexture.pixelInset;
			guiRect.x = PositionX;
			guiTexture.pixelInset=guiRect;
			
			int PositionY = 440;
			Rect guiRect1 = guiTexture.pixelInset;
			guiRect1.y = PositionY;
			guiTexture.pixelInset=guiRect1;

			
			int widthResolution = 120;
			Rect guiRect2 =  guiTexture.pixelInset;
			guiRect2.width = widthResolution;
			guiTexture.pixelInset=guiRect2;
			
			int heightResolution = 120;
			Rect guiRect3 = guiTexture.pixelInset;
			guiRect3.height = heightResolution;
			guiTexture.pixelInset = guiRect3;
			
			
		} 


		else if (iPhone.generation == iPhoneGeneration.iPad2Gen || iPhone.generation == iPhoneGeneration.iPadMini1Gen) {
			int PositionX=440;
			Rect guiRect =  guiTexture.pixelInset;
			guiRect.x = PositionX;
			guiTexture.pixelInset=guiRect;
			
			int PositionY = 220;
			Rect guiRect1 = guiTexture.pixelInset;
			guiRect1.y = PositionY;
			guiTexture.pixelInset=guiRect1;
			
			int widthResolution = 60;
			Rect guiRect2 =  guiTexture.pixelInset;
			guiRect2.width = widthResolution;
			guiTexture.pixelInset=guiRect2;
			
			int heightResolution = 60;
			Rect guiRect3 = guiTexture.pixelInset;
			guiRect3.height = heightResolution;
			guiTexture.pixelInset = guiRect3;
					
		}
		else if(iPhone.generation == iPhoneGeneration.iPhone5){
			int PositionX=480;
			Rect guiRect =  guiTexture.pixelInset;
			guiRect.x = PositionX;
			guiTexture.pixelInset=guiRect;
			
			int PositionY = 180;
			Rect guiRect1 = guiTexture.pixelInset;
			guiRect1.y = PositionY;
			guiTexture.pixelInset=guiRect1;
			
			int widthResolution = 80;
			Rect guiRect2 =  guiTexture.pixelInset;
			guiRect2.width = widthResolution;
			guiTexture.pixelInset=guiRect2;
			
			int heightResolution = 80;
			Rect guiRect3 = guiTexture.pixelInset;
			guiRect3.height = heightResolution;
			guiTexture.pixelInset = guiRect3;
		}
		else if (iPhone.generation == iPhoneGeneration.iPhone4 || iPhone.generation == iPhoneGeneration.iPhone4S || iPhone.generation == iPhoneGeneration.iPodTouch4Gen || iPhone.generation == iPhoneGeneration.iPodTouch5Gen) {
			int PositionX=390;
			Rect guiRect =  guiTexture.pixelInset;
			guiRect.x = PositionX;
			guiTexture.pixelInset=guiRect;
			
			int PositionY = 170;
			Rect guiRect1 = guiTexture.pixelInset;
			guiRect1.y = PositionY;
			guiTexture.pixelInset=guiRect1;
			
			int widthResolution = 80;
			Rect guiRect2 =  guiTexture.pixelInset;
			guiRect2.width = widthResolution;
			guiTexture.pixelInset=guiRect2;
			
			int heightResolution = 80;
			Rect guiRect3 = guiTexture.pixelInset;
			guiRect3.height = heightResolution;
			guiTexture.pixelInset = guiRect3;
		}


	}
	
	/// <summary>
	/// The button starts hidden, and Update makes it visible only under the cockpit and pause
	/// conditions.
	/// </summary>
	public void Awake()
	{
		///assign initialized GUI Icon material to a guiTexture - button
		guiTexture.texture = hudIcon;
		
		///disable hublog
		guiTexture.enabled = false;
		
				
		//default color fo HUD (zelena)
		hudColor = 1;
	}
	
	
	public void Update ()
	{

		if (Flir_script.inCockpit && !Pause_script.pauseValue) {
			guiTexture.enabled=true;
			guiTexture.texture = hudIcon;
			
			// A click whose position falls inside the texture advances the colour once.
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
				// The three checks read hudColor, which does not change until the assignment
				// below, so only one of them fires: with hudColor 2 the result is barva 3, not a
				// cascade back to 1.
				if(hudColor == 1) barva = 2;
				if(hudColor == 2) barva = 3;
				if(hudColor == 3) barva = 1;
				
			}
			
			
			
			// This assignment runs every visible frame, so any other value written to hudColor is
			// replaced by barva on the next cockpit frame.
			hudColor = barva;
			
			
		} else {
			// Outside the cockpit or while paused, the button hides, and hudColor keeps its last
			// value.
			guiTexture.enabled = false;
		}
	}
	
	
}
