using UnityEngine;

/*
 * skript pro GUItex FPM - flight path marker...HUD bod, v kterém bude helikoptéra za nejkratší možnou dobu, pokud bude pokracovat v nezmeneném letovém režimu...
 * 
 * 
 */

[System.Serializable]
public class HUD_fpm : MonoBehaviour
{
	
		
	public void Update () {

		if (Flir_script.inCockpit) {
			if (helicopter_script.crashedHelicopter == false) {
			
				guiTexture.enabled= true;
					} else {
					guiTexture.enabled=false;
				}
			
		} else {
			guiTexture.enabled=false;
		}
	}
	
	
}
