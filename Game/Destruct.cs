/*
 * Gives a vehicle a health pool that drops when named projectiles, the player helicopter, or the
 * static Sniper_gun hit strike it; at zero it spawns explosion and wreck prefabs. Objects with a
 * rigidbody outside mission8 and mission11 are flagged rig. A rig object in a non-tank mission
 * killed by ramming, machine gun, missile or hydra is only hidden and made a trigger. Update then
 * starts Respawn, which restores it after respawnTime seconds except in mission 2, and other kills
 * destroy the object. Static fields and target_helfires flags pass the outcome to other scripts.
 */
using UnityEngine;
using System.Collections;

public class Destruct : MonoBehaviour {
	public GameObject explosion_Prefab;
	public GameObject vrak_Prefab;
	
	
	/// <summary>
	/// Starting health; each projectile type below subtracts its own amount, and a respawned rig
	/// object restarts at 3.
	/// </summary>
	public int health = 20;
	
	public static bool getHit;
	/// <summary>
	/// Seconds Respawn waits before showing a hidden rig object again.
	/// </summary>
	public static 	 int respawnTime = 240;
	
	public static int destroyed;
	public static bool show_achiev;
	public GameObject achievement_audio;
	
	private bool chopperHit;
	
	public static bool hellfire_done;
	public static bool rocket_done;
	
	public	bool rig;
	
	private bool killed;
	
	public bool tank_mission;

	
	
	
	
	
	void Awake(){
		
		achievement_audio = GameObject.Find("_Achievements");
		int values1 = PlayerPrefs.GetInt("destroyed_vehicles");
		
		// The chopper_Hit preference is stored, so after the first ram has been saved, later loads
		// start with chopperHit true and the achievement sound does not play again.
		int hit = PlayerPrefs.GetInt("chopper_Hit");
		if(hit == 0)chopperHit = false;
		else chopperHit = true;
		
		getHit = false;

		// Only rig objects can be hidden and respawned instead of destroyed.
		if(gameObject.rigidbody){
			if(Application.loadedLevelName != "mission8" && Application.loadedLevelName != "mission11")rig = true;
			else rig = false;
		}else rig = false;

	}
	

	/// <summary>
	/// In mission 2 the coroutine ends at once, leaving the object hidden and a trigger. Otherwise
	/// it restores the renderer and a solid collider after the wait; Update has already reset
	/// health to 3.
	/// </summary>
	IEnumerator Respawn(){
		if(target_waypoint.missionNr == 2){ //NO RESPAWN IN MISSION 2
		}else{
			yield return new WaitForSeconds(respawnTime);
			renderer.enabled = true;
			collider.isTrigger = false;
			yield return null;
		}
	}
	
	void Achievement_10 (){
	}
	
	void Achievement_100 (){
	}
	
	void Achievement_1000 (){
	}
	
	
	
	
	void Check(){
	}
	
	
	
	
	
	
	
	
	void Update (){
		
		// A rig object left at zero health or below is picked up on the next Update. Resetting
		// health to 3 right away stops the next frame from starting a second Respawn.
		if(rig == true)   if(health <= 0)  {
			getHit = true;
			StartCoroutine(Respawn());
			health = 3;
		}
		
		
		// getHit is static, so once any instance sets it, every instance stops its own iTween in
		// missions 2 and 8, or its parent's in mission 11.
		if(target_waypoint.missionNr == 2 || target_waypoint.missionNr == 8){
			if(getHit == true)iTween.Stop(gameObject);
		}else if(target_waypoint.missionNr == 11){
			if(getHit == true)iTween.Stop(transform.parent.gameObject);
		}
		
		// Sniper hits are found by comparing the static hit collider with this object's collider.
		if(Sniper_gun.shoot == true && Sniper_gun.hit.collider == collider)StartCoroutine (Bullet_impact ());
	}
	
	/// <summary>
	/// Applies damage and destroys the object at zero or below, whatever its rig flag.
	/// </summary>
	void TakeDamage(int Damage){
		health = health - Damage;
		
		if(health <= 0){
			Instantiate(explosion_Prefab,transform.position,transform.rotation);
			Instantiate(vrak_Prefab,transform.position,transform.rotation);
			Destroy(gameObject);
		}
	}
	
	
	/// <summary>
	/// Projectiles are recognised by object name, including the (Clone) suffix Unity adds to
	/// instantiated copies, so renaming prefabs changes which branch applies.
	/// </summary>
	void OnCollisionEnter(Collision other){
		if(other.gameObject.name == "enemy_bullet(Clone)"){
			TakeDamage(4);
		}

		if(other.gameObject.name == "player_Helicopter") { 
			
			// Only rams with a relative speed above 8 count; slower contact does nothing.
			if(other.relativeVelocity.magnitude > 8){
				
				if(chopperHit == false){
					achievement_audio.audio.Play();
					PlayerPrefs.SetInt("chopper_Hit",1);
					chopperHit = true;
				}
				
				// Subtracting health from itself sets it to zero, so a ram that fast always kills,
				// whatever health remains.
				health = health - health;
				if(health <= 0){
					// The target_helfires flags are set this way in the ram, machine-gun, missile,
					// artillery and hydra kills, but not in the AS_Bullet branch or the sniper
					// path.
					target_helfires.tempLocked = true;
					target_helfires.locked = false;
					Instantiate(explosion_Prefab,transform.position,transform.rotation);
					Instantiate(vrak_Prefab,transform.position,transform.rotation);
					
					// Rig objects outside tank missions are hidden and made triggers instead of
					// destroyed, so the Respawn started from Update can bring them back;
					// Prefab_destroy.movable is a static flag read elsewhere.
					if((rig == true) && (tank_mission == false)){
						renderer.enabled = false;
						collider.isTrigger = true;
						Prefab_destroy.movable = true;
					}
					else Destroy(gameObject);
					
				}
				
				
				
			}
			
			
			
			
		}
		
		
		// Each bullet takes one point, so an object at full health survives 19 hits and falls on
		// the 20th. This branch destroys the object even when it is a rig.
		if(other.gameObject.name == "AS_Bullet(Clone)" || other.gameObject.tag == "Bullet"){
			health--;
			if(health <= 0){
				Instantiate(explosion_Prefab,transform.position,transform.rotation);
				Instantiate(vrak_Prefab,transform.position,transform.rotation);
				Destroy(gameObject);
				
			}
			
		}
		
		if(other.gameObject.name == "machine_gun_bullet(Clone)" || other.gameObject.name == "machine_gun_bullet" ||
			other.gameObject.name == "machine_gun_bullet_UH60(Clone)" ||  
			other.gameObject.name == "machine_gun_bullet_UH60"){
			health--;
			if(health <= 0){
				target_helfires.tempLocked = true;
				target_helfires.locked = false;
				Instantiate(explosion_Prefab,transform.position,transform.rotation);
				Instantiate(vrak_Prefab,transform.position,transform.rotation);
				Check();
				// destroyed is reloaded from the stored destroyed_vehicles count.
				destroyed = PlayerPrefs.GetInt("destroyed_vehicles");	
				if((rig == true) && (tank_mission == false)){
					renderer.enabled = false;
					collider.isTrigger = true;
					Prefab_destroy.movable = true;
				}
				else Destroy(gameObject);
			}
			
		}
		
		
		
		if(other.gameObject.name == "missile(Clone)" || other.gameObject.name == "missile"){
			// Like a ram, a missile zeroes health in one hit.
			health = health - health;
			if(health <= 0){
				target_helfires.tempLocked = true;
				target_helfires.locked = false;
				Instantiate(explosion_Prefab,transform.position,transform.rotation);
				Instantiate(vrak_Prefab,transform.position,transform.rotation);
				
				destroyed = PlayerPrefs.GetInt("destroyed_vehicles");
				
				if((rig == true) && (tank_mission == false)){
					renderer.enabled = false;
					collider.isTrigger = true;
					Prefab_destroy.movable = true;
					}
				else Destroy(gameObject);
			}
		}
		
		if(other.gameObject.name == "missile_artillery(Clone)" || other.gameObject.name == "missile_artillery"){
			health = health - health;
			if(health <= 0){
				target_helfires.tempLocked = true;
				target_helfires.locked = false;
				Instantiate(explosion_Prefab,transform.position,transform.rotation);
				Instantiate(vrak_Prefab,transform.position,transform.rotation);
				
				destroyed = PlayerPrefs.GetInt("destroyed_vehicles");
				
				if((rig == true) && (tank_mission == false)){
					renderer.enabled = false;
					collider.isTrigger = true;
					Prefab_destroy.movable = true;
					}
				else Destroy(gameObject);
			}
			
		}
		
		if(other.gameObject.name == "hydra(Clone)" || other.gameObject.name == "hydra"){
			// Each hydra takes 5 points, so an object at full health of 20 falls on the fourth
			// hit.
			health -= 5;
			if(health <= 0){
				target_helfires.tempLocked = true;
				target_helfires.locked = false;
				Instantiate(explosion_Prefab,transform.position,transform.rotation);
				Instantiate(vrak_Prefab,transform.position,transform.rotation);
				
				destroyed = PlayerPrefs.GetInt("destroyed_vehicles");
				
				if((rig == true) && (tank_mission == false)){
					renderer.enabled = false;
					collider.isTrigger = true;
					Prefab_destroy.movable = true;
					}
				else Destroy(gameObject);
			}
			
		}
		
		
	}
	
	/// <summary>
	/// Takes one point at once. At zero or below, it waits Destruction_terrorist.hitTime seconds
	/// and then destroys the object only if the sniper hit still points at this collider and killed
	/// is still false, which stops a second pending coroutine from spawning prefabs again.
	/// </summary>
	IEnumerator Bullet_impact (){
		health--;
		if(health <= 0){
			yield return new WaitForSeconds(Destruction_terrorist.hitTime);
			if(Sniper_gun.hit.collider != null && Sniper_gun.hit.collider == gameObject.collider && !killed){
				// The wreck is placed half a unit lower than the object, while the explosion uses
				// the original position.
				float posY = transform.position.y - 0.5f;
				Vector3 pos = new Vector3(transform.position.x, posY, transform.position.z);
				
				Instantiate(explosion_Prefab,transform.position,transform.rotation);
				Instantiate(vrak_Prefab,pos,transform.rotation);
				Destroy(gameObject);
				killed = true;
			}
		}
		
		// The static shot flag is cleared when the coroutine finishes: at once if health is still
		// above zero, or after the wait otherwise.
		Sniper_gun.shoot = false;
	}
	
	
}
