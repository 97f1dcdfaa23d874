/*
 * Drives an on-screen touch lever and a speed marker. Start sizes and places the lever's
 * GUITexture from the screen width, and in some branches from the device generation. Awake resets
 * flags shared with other scripts and sets the mode-1 level. Each Update maps current_mode to a
 * target level, hodnota, and eases guiSpeedElement toward it. It then shows or hides the lever for
 * FLIR and pause, reads touches that move over the lever, and passes hodnota to Rotor_angle while
 * the engine runs and is not starting.
 */
using UnityEngine;

[System.Serializable]
public class v22_paka : MonoBehaviour {
	
   

	public Texture2D paka;	
	
	public float forwardForce =1;

	/// <summary>
	/// Only the y of this position changes after Awake, easing toward hodnota each frame.
	/// </summary>
	public Transform guiSpeedElement;
	
	/// <summary>
	/// Holds the height of the last moved touch over the lever as a fraction of the screen height;
	/// Awake starts it at 0.285.
	/// </summary>
	float normalizedSpeed = 1;
	
	/// <summary>
	/// Static target level, rewritten every Update from current_mode and copied to
	/// Rotor_angle.angle_value when allowed.
	/// </summary>
	public static float hodnota;
	public bool rotationTurningOff;

// Our flight controls are exclusively through touches and not through accelerometer.
static public bool touched;
/// <summary>
/// Values 1, 2 and 3 select the levels 0.285, 0.35 and 0.412; any other value falls back to 0.285.
/// </summary>
static public int current_mode;
	/// <summary>
	/// The first matching branch wins, and widths above 2000 are tested first. A device that
	/// matches a generation test gets that branch's inset whatever its width.
	/// </summary>
	public virtual void  Start (){
		
		Rect inset;

		if (Screen.width > 2000) {   // Ipad retina

			if (Screen.width == 2732) { 	//iPad pro

				// pixelInset returns a Rect struct by value, so each field is read, changed on a
				// copy and written back; setting a field on the returned Rect directly would not
				// change the texture.
				inset = GetComponent<GUITexture>().pixelInset; inset.x = 226.8f; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.y = -172.8f; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 297f; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 135f; GetComponent<GUITexture>().pixelInset = inset;

				}

			else

				if (Screen.width == 2560) { 	

				inset = GetComponent<GUITexture>().pixelInset; inset.x = 226.8f; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.y = -128; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 220; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 100; GetComponent<GUITexture>().pixelInset = inset;
				} 

				else {

				// Used for any width above 2000 other than 2732 and 2560, for example 2048.
				inset = GetComponent<GUITexture>().pixelInset; inset.x = 168; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.y = -128; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 220; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 100; GetComponent<GUITexture>().pixelInset = inset;
				}

			
		}
		else

			if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920) {          // iphone 6 plus

				inset = GetComponent<GUITexture>().pixelInset; inset.x = 164; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.y = -84.5f; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 200; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 67.6f; GetComponent<GUITexture>().pixelInset = inset;

			

		}
		else  if (Screen.width == 1334 || iPhoneSettings.generation == iPhoneGeneration.iPhone6) {			// new iphones

				inset = GetComponent<GUITexture>().pixelInset; inset.x = 113.49f; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.y = -58.5f; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 128.7f; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 46.8f; GetComponent<GUITexture>().pixelInset = inset;

		}	
		else 
		
		if (Screen.width == 1600) {          // 7" android tablets

				inset = GetComponent<GUITexture>().pixelInset; inset.x = 135.8f; GetComponent<GUITexture>().pixelInset = inset;
				
					inset = GetComponent<GUITexture>().pixelInset; inset.y = -67.5f; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 128.7f; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 46.8f; GetComponent<GUITexture>().pixelInset = inset;
		}
			else 
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136) {          // iphone 5

				inset = GetComponent<GUITexture>().pixelInset; inset.x = 97; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.y = -55; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 110; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 50; GetComponent<GUITexture>().pixelInset = inset;
			}
			else if (Screen.width == 1280) { 		// old iphones, tablets

			inset = GetComponent<GUITexture>().pixelInset; inset.x = 110; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.y = -60; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 110; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 50; GetComponent<GUITexture>().pixelInset = inset;
		}
			else 	if (Screen.width == 1440) { 	  // Huawei
		

				
				inset = GetComponent<GUITexture>().pixelInset; inset.x = 130; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.y = -75; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 110; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 50; GetComponent<GUITexture>().pixelInset = inset;
			}
			else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 ||  iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960) {          // older iphones and ipods


				
				// Any one of these generations, or a width of 960, selects this inset.
				inset = GetComponent<GUITexture>().pixelInset; inset.x = 78; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.y = -50; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 110; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 40; GetComponent<GUITexture>().pixelInset = inset;
			}
			else { 					// all iphones, ipods and ipads

			
				// Used for any width of 2000 or less that no earlier test matched, for example
				// 1024.
				inset = GetComponent<GUITexture>().pixelInset; inset.x = 85; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.y = -64; GetComponent<GUITexture>().pixelInset = inset;

				inset = GetComponent<GUITexture>().pixelInset; inset.width = 110; GetComponent<GUITexture>().pixelInset = inset;
				
				inset = GetComponent<GUITexture>().pixelInset; inset.height = 50; GetComponent<GUITexture>().pixelInset = inset;



			}
						
	}
	


	/// <summary>
	/// Static fields keep their values across scene loads, so these resets make a reloaded scene
	/// start untouched, not crashed, not game over and in mode 1.
	/// </summary>
	public virtual void  Awake (){


touched = false;
helicopter_script.crashedHelicopter = false;
GUI_GameOver.gameOver = false;
	
GetComponent<GUITexture>().texture = paka;
normalizedSpeed = 0.285f;
// 0.285 matches the mode-1 level, so the marker starts where Update would move it.
guiSpeedElement.position = new Vector3( 0, normalizedSpeed, 10);
hodnota = 0.285f;
current_mode = 1;
	}

	public virtual void  Update (){
// Recomputed every frame, so a change to current_mode by another script takes effect on the next
// Update.
switch(current_mode){
			case 3:hodnota = 0.412f;	break;
			case 2:hodnota = 0.35f;	break;
			case 1:	hodnota = 0.285f;	break; 
			
			default: hodnota = 0.285f;  break;



}

		// This moves a fixed share of the remaining distance each frame. Example: y = 0.285,
		// target 0.412, deltaTime 0.02 gives t = 0.04 and a new y of 0.285 + 0.127 × 0.04 ≈
		// 0.2901.
		float speedY = Mathf.Lerp(guiSpeedElement.position.y, hodnota, Time.deltaTime * 2);
		
		
		Vector3 speedPos = guiSpeedElement.position;
		
		speedPos.y = speedY;
		
		guiSpeedElement.position = speedPos;
		

// FLIR mode always hides the lever; otherwise it is visible only when not paused.
if (Flir_script.inFlir == true)
		GetComponent<GUITexture>().enabled = false;
		else
		if (Pause_script.pauseValue == false)
		GetComponent<GUITexture>().enabled = true;
		else
	GetComponent<GUITexture>().enabled = false;
		// In FLIR mode with groundHit.distance above 2, touch reading and the rotor angle update
		// are both skipped for the frame.
		if (Flir_script.inFlir == true && Dashboard_Gauges_Script.groundHit.distance > 2)
	    {
    }		else
	
		  	if (!engine_button.engineOff && !helicopter_script.crashedHelicopter && !Rotor_Destruction_Script.main_Rotor_Crashed && Fuel.emptyFuel != true)  {					
	
// Only touches in the Moved phase that hit the lever count. With several such touches, the last
// one in the array sets the value.
foreach (Touch touch in Input.touches) {
 
    if (touch.phase == TouchPhase.Moved) {
    
       		
				if (GetComponent<GUITexture>().HitTest (touch.position)){
 
 // Example: a touch at y = 540 on a 1080-pixel-high screen gives 0.5.
 normalizedSpeed =touch.position.y/Screen.height;

	}
	}
}
	
	// While engine_button.starting is true, Rotor_angle keeps its previous value; otherwise it
	// takes hodnota, for example 0.35 in mode 2.
	if (!engine_button.starting)
Rotor_angle.angle_value = hodnota;
	}
	}
	}
