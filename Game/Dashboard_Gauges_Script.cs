/*
 * Computes per-frame readouts and shares them through static fields. A downward raycast under the
 * player fills groundHit, Fuel values give fuelPercent, rotor velocity gives rpmInt, and ray
 * distance and rigidbody speed give vyskaInt and rychlostInt. Awake resets flags and builds the
 * ray layer mask, Start picks the anti-aliasing level and the retina flag, and Update refreshes
 * the values. A bingo prefab is spawned once when fuelPercent equals 20 or 10.
 */
using UnityEngine;

public class Dashboard_Gauges_Script : MonoBehaviour{
	
	
	
	public GUISkin myGUIskin;
	public GUISkin cockpitSkin;
	public GUISkin cockpitSkinRED;
	public GUISkin flirSkin;
	
	public static bool Airshow;

	
	public float rpmFloat;
	public static int rpmInt;

	public bool gaugesOn;

	public GameObject player_gameobject;
	public GameObject kulomet;
	public GameObject bingo_prefab;
	public static bool bingo;
	
	public LayerMask myLayerMask;

	public GameObject gaugesPrefab;
	
	public static RaycastHit groundHit;
	
	
	
	private float helicopter_throttle;
	
	public float fX;
	public float fXz;
	public float fY;
	public static float fuelPercent;
	
	
	public static int vyskaInt;
	public static int rychlostInt;
	
	
	
	

	public bool retina;
	
	
	
	
	void Start (){
		
		// Anti-aliasing is set to 2 only for the listed middle group of devices or for screen
		// widths of 1024 or 1136; the first group and all other devices get 0.
		if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen||
			iPhoneSettings.generation == iPhoneGeneration.iPhone4||
			iPhoneSettings.generation == iPhoneGeneration.iPhone4S){
				
				QualitySettings.antiAliasing = 0;
				
			}else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen||
			         iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen||
			         Screen.width == 1024||
			         iPhoneSettings.generation == iPhoneGeneration.iPhone5||
			         Screen.width == 1136)
			{
				QualitySettings.antiAliasing = 2;
				
			}else{
				QualitySettings.antiAliasing = 0;
			}
		
		// retina is read in Update only to choose between two branches that compute the same fuel
		// value.
		if(Screen.width > 2000) retina = true;
		else retina = false;
		
		
		
	}
	
	void  Awake (){
		gaugesOn = true;
		useGUILayout = false;
		bingo = false;
		
		// Every layer is included except 29 and 2; layer 2 is Unity's built-in Ignore Raycast
		// layer.
		myLayerMask = ~((1 << 29) | (1 << 2));
		
		// Airshow is static and set from the current scene name; while it is true, Update leaves
		// the elevation and airspeed values unchanged.
		if(Application.loadedLevelName == "Airshow" || Application.loadedLevelName == "LO_Airshow")Airshow = true;
		else Airshow = false;
		
		if(GUI_rotor.simLevel==true){
			helicopter_throttle = helicopter_script.rotor_Velocity;
		}
		
	}
	
	
	
	void  Update (){
		
		
		
		
		//raycast gauge
		Physics.Raycast(player_gameobject.transform.position - Vector3.up, -Vector3.up, out groundHit, Mathf.Infinity, myLayerMask);
		
		
		
		//other gauges
		
		fY = Fuel.timerGui;
		fX = Fuel.Fuel_quantity / 100;
		fXz = 1;
		// With fXz fixed at 1, this is timerGui divided by a hundredth of Fuel_quantity; for
		// example, timerGui 40 and Fuel_quantity 200 give 40 / 2 = 20.
		fuelPercent = fY*fXz / fX;
		
		// bingo is static and only Awake clears it, so the prefab is spawned at most once per
		// scene load.
		if(fuelPercent == 20 || fuelPercent == 10) if(!bingo){
			Instantiate(bingo_prefab);
			bingo = true;
		}
		
		useGUILayout = false;
		
		if(GUI_rotor.simLevel==true){
			helicopter_throttle = helicopter_script.rotor_Velocity;
		}
		
		//RPM GAUGE
		if(GUI_rotor.simLevel==true){
			// rotor_Velocity is scaled by 100 and rounded, so 0.953 becomes 95.3 and then 95.
			rpmFloat = helicopter_script.rotor_Velocity *100;
			rpmInt = Mathf.RoundToInt(rpmFloat);
		}
		
		//ELEVATION & AIRSPEED GAUGE
		if(Airshow==false){
			if(!helicopter_script.crashedHelicopter)if(Resolution_script.lowRes == true){ //LOW RES
				
				if(!Pause_script.pauseValue && !helicopter_script.crashedHelicopter 
					&& !GUI_GameOver.gameOver && !Flir_script.inFlir && Flir_script.inThird == true) {
					if(Screen.width > 1000){
						fY = Fuel.timerGui;
						fX = Fuel.Fuel_quantity / 100;
						fXz = 1;
						fuelPercent = fY*fXz / fX;
					}else{
						fY = Fuel.timerGui;
						fX = Fuel.Fuel_quantity / 100;
						fXz = 1;
						fuelPercent = fY*fXz / fX;
					}
				}
				
			}else if(!Pause_script.pauseValue && !helicopter_script.crashedHelicopter 
				&& !GUI_GameOver.gameOver && !Flir_script.inFlir) {
				
				if(Flir_script.inThird == true)if(retina == true){
					fY = Fuel.timerGui;
					fX = Fuel.Fuel_quantity / 100;
					fXz = 1;
					fuelPercent = fY*fXz / fX;
				}else{
					fY = Fuel.timerGui;
					fX = Fuel.Fuel_quantity / 100;
					fXz = 1;
					fuelPercent = fY*fXz / fX;
				}
				
			}
			
			// Elevation is the ground distance times 3.281, rounded, so 10 units reads 33. Speed
			// is velocity magnitude times 3, so 5 units per second reads 15. Both run whenever
			// Airshow is false, whatever the pause or crash state.
			vyskaInt = Mathf.RoundToInt(groundHit.distance*3.281f);
			rychlostInt = Mathf.RoundToInt(player_gameobject.rigidbody.velocity.magnitude*3);
			
		}
		
	}
	
}
