/*
 * Tracks damage and crash state for a rotor named by rotor_Name, either MainRotor or DownRotor.
 * Enemy bullets entering its trigger cost 2 health through TakeDamage. Any other collider crashes
 * the helicopter at once and destroys this rotor object. Update restores health after a repair,
 * hides the mesh at speed, raises the low-health warning and keeps everything shut down once
 * crashed. Health and the crash flags are static, so every rotor instance shares them with the
 * helicopter, hover and engine scripts.
 */
using UnityEngine;

[System.Serializable]
public class Rotor_Destruction_Script : MonoBehaviour {

	public string rotor_Name;
	/// <summary>
	/// Static, so every rotor draws from one pool. Awake sets it to 150 in the listed levels and to
	/// 50 otherwise, which at 2 per bullet means 75 or 25 hits before the crash sequence.
	/// </summary>
	public static int health = 50;
	/// <summary>
	/// The level's starting health, captured in Awake after the level check and used to restore
	/// health on repair.
	/// </summary>
	private int defaultHealth;
	public GameObject explosion_Prefab;
	public static bool main_Rotor_Crashed;
	public static bool down_Rotor_Crashed;

	public GameObject smoke;

	public AudioSource warning_sound;

	public AudioSource bullet_impact_sound;

	public static bool repaired;

	public virtual void TakeDamage (int Damage){
		
		health -= Damage;

		if(bullet_impact_sound != null)
			
			bullet_impact_sound.Play();

		// The crashedHelicopter test makes the crash sequence run once, even though later hits
		// keep lowering health below zero.
		if(health <= 0 && helicopter_script.crashedHelicopter == false) {
		
			if(explosion_Prefab)
			
				Instantiate(explosion_Prefab, transform.position, transform.rotation);

			if(helicopter_script.rotor_Velocity > 0)
			
				helicopter_script.rotor_Velocity -= 0.01f;
	
			Hover.hoverIsOn = false;
			smoke.active = true;
			Flir_script.inThird = true;
			Flir_script.inCockpit = false;
			Flir_script.inFlir = false;

			main_Rotor_Crashed = true;

			helicopter_script.crashedHelicopter = true;
			engine_button.engineOff = true;

			if(Dashboard_Gauges_Script.groundHit.distance > 1) {

			}
		}

	}

	public virtual void Awake (){
		
		if(Application.loadedLevelName == "mission15" || 
			Application.loadedLevelName == "LO_mission15" ||
			Application.loadedLevelName == "mission16" || 
			Application.loadedLevelName == "LO_mission16" ||
			Application.loadedLevelName == "mission19" || 
			Application.loadedLevelName == "LO_mission19" ||
			Application.loadedLevelName == "mission27" || 
			Application.loadedLevelName == "LO_mission27")
			
			health = 150;
		
		else
		
			health = 50;

		repaired = false;
		
		main_Rotor_Crashed = false;
		down_Rotor_Crashed = false;

		if(smoke)
		
			smoke.active = false;

		if(GUI_rotor.simLevel) {

			helicopter_script.main_Rotor_Active = true;
			helicopter_script.tail_Rotor_Active = true;
			
			helicopter_script.crashedHelicopter = false;

		}

		GetComponent<Renderer>().enabled = true;

		defaultHealth = health;

		// Overrides any inspector value with the AudioSource on the object named warning_sound_GO.
		// Update uses it directly, so that object must be active in the scene when Awake runs.
		warning_sound = GameObject.Find("warning_sound_GO").GetComponent<AudioSource>();

	}

	public virtual void Update (){
		
		// A set repaired flag restores the default health, hides the smoke and stops the warning.
		// It then clears itself, so the restore happens once per request.
		if(repaired) {

			health = defaultHealth;
			smoke.active = false;
			warning_sound.Stop();

			repaired = false;
			
		}

		// Above rotor speed 0.15 the mesh is hidden, and at or below that speed it is drawn.
		if(helicopter_script.rotor_Velocity > 0.15f)

			GetComponent<Renderer>().enabled = false;

		else

			GetComponent<Renderer>().enabled = true;

		// The warning needs health under 30 and more than 2 units of ground distance, and the
		// isPlaying check stops it restarting every frame. Example: starting from 50, the eleventh
		// hit leaves 28 and starts the warning once airborne.
		if(health < 30 && Dashboard_Gauges_Script.groundHit.distance > 2 && !warning_sound.isPlaying) {

			warning_sound.Play();
			smoke.active = true;

		}

		// Applied again every frame while crashed, so the rotor, hover and engine flags are pushed
		// back to off for as long as the crash flag holds.
		if(helicopter_script.crashedHelicopter) {

			if(smoke)
			
				smoke.active = true;

			helicopter_script.main_Rotor_Active = false;
			
			helicopter_script.tail_Rotor_Active = false;
			
			helicopter_script.rotor_Velocity = 0;

			if(helicopter_script.rotor_Velocity > 0)

				helicopter_script.rotor_Velocity -= 0.01f;

			Hover.hoverIsOn = false;

			engine_button.engineOff = true;

		}

		// Losing both rotors gives the same shutdown even without the crash flag.
		if(main_Rotor_Crashed && down_Rotor_Crashed) {

			helicopter_script.rotor_Velocity = 0;

			if(helicopter_script.rotor_Velocity > 0)

				helicopter_script.rotor_Velocity -= 0.05f;
			
			helicopter_script.main_Rotor_Active = false;
			
			helicopter_script.tail_Rotor_Active = false;

			Hover.hoverIsOn = false;

			engine_button.engineOff = true;

		}

	}

	/// <summary>
	/// Only these two bullet object names count as gunfire, and contact with any other collider
	/// counts as a strike that crashes the helicopter.
	/// </summary>
	public virtual void OnTriggerEnter (Collider other){
		
		if(rotor_Name == "MainRotor") {

			if(other.gameObject.name == "enemy_machine_gun_bullet(Clone)"
			  || other.gameObject.name == "enemy_machine_gun_bullet big(Clone)") {

				TakeDamage(2);

			}

			else {

				helicopter_script.main_Rotor_Active = false;
				
				if(smoke)
				
					smoke.active = true;
				
				main_Rotor_Crashed = true;
				
				helicopter_script.rotor_Velocity = 0;

				helicopter_script.crashedHelicopter = true;
				engine_button.engineOff = true;

				Destroy(gameObject);

			}

		}

		else if(rotor_Name == "DownRotor") {

			if(other.gameObject.name == "enemy_machine_gun_bullet(Clone)"
			   || other.gameObject.name == "enemy_machine_gun_bullet big(Clone)") {

				TakeDamage(2);
				
			}

			else {
				
				// A strike on this rotor clears both rotor-active flags, while the MainRotor case
				// clears only main_Rotor_Active.
				helicopter_script.main_Rotor_Active = false;
				helicopter_script.tail_Rotor_Active = false;
				
				if(smoke)
				
					smoke.active = true;
				
				down_Rotor_Crashed = true;
				
				helicopter_script.rotor_Velocity = 0;

				helicopter_script.crashedHelicopter = true;
				engine_button.engineOff = true;
				
				Destroy(gameObject);

			}

		}

	}

}
