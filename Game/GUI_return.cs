/*
 * Displays the return notice every frame while wrongPosition is set and the game is not over.
 * Delay checks again after 25 seconds. If the helicopter is still out of position, it sets
 * wrongPositionTooLong and, when simLevel is on, marks the helicopter crashed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUI_return : MonoBehaviour {

	public Texture2D guiReturn;
	
	[System.NonSerialized]
	public static bool wrongPosition;
	
	[System.NonSerialized]
	public static bool wrongPositionTooLong;


	public void Awake () {
	
		useGUILayout = false;
		
		GetComponent<GUITexture>().enabled = false;
		
		wrongPosition = false;
		
		wrongPositionTooLong = false;
	
	}


	public void  Update (){
	
		if(wrongPosition == true) {
		
			if(!GUI_GameOver.gameOver) {

				GetComponent<GUITexture>().enabled = true;
				GetComponent<GUITexture>().texture = guiReturn;
			}
		
		}
		else{
		
			GetComponent<GUITexture>().enabled = false;
		
		}
	
	}
	
	
	public IEnumerator Delay (){
	
		yield return new WaitForSeconds(25);
		
		GetComponent<GUITexture>().enabled = false;
		
		if(wrongPosition == true){
		
			wrongPositionTooLong = true;
			
			if(GUI_rotor.simLevel == true) {
			
				// Destroy takes effect after the current frame, so the crash flag and the rotor
				// change below still run.
				Destroy(gameObject);
				helicopter_script.crashedHelicopter = true;

				
				if(helicopter_script.rotor_Velocity != 0) helicopter_script.rotor_Velocity = 0.3f;
				
			}
			
		}
		
		else {
		
			wrongPositionTooLong = false;
		
		}
		
		yield return null;
		
	}
	
}
