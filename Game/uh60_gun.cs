/*
 * Fires the minigun from the GUI_gun_UH60.shooting flag. Once at least 0.07 seconds have passed
 * since the last shot and bullets remain, Update spawns one bullet and one muzzle effect and then
 * clears the flag.
 */
using UnityEngine;

public class uh60_gun : MonoBehaviour
{
	public Transform bulletPrefab;
	public Transform machine_gun_effect;
	
	public int savedTime;
			
	
	static public int bullet_amount;
	
	public float fireRate = 0.1f;
	private float nextFire;
	public GameObject minigun;
	private float weapon_Fire_Delay = 0.07f;
	
	private float weapon_Fire_Timer;

	 void Awake() {
	 	
		// Each shot takes 2, so 2500 allows 1250 shots.
		bullet_amount = 2500;
		minigun = GameObject.Find("Flir_camera");
		
		
		}
	
	

void Update ()
{
	
	
	
	if (GUI_gun_UH60.shooting)
	{

		
		
		
		if (weapon_Fire_Timer >= weapon_Fire_Delay && bullet_amount > 0){
			Transform clone;
			// In FLIR view the bullet takes the Flir_camera rotation and is pushed along this
			// object's forward with 1500. Outside FLIR view it uses spawnPointOutFlir for both
			// direction and position, with a force of 1000.
			if (Flir_script.inFlir) {
			clone = Instantiate(bulletPrefab, GameObject.Find("spawnPoint").transform.position, minigun.transform.rotation) as Transform;
	        clone.rigidbody.AddForce(transform.forward * 1500);
			    
					Instantiate(machine_gun_effect, GameObject.Find("spawnPoint").transform.position, GameObject.Find("spawnPoint").transform.rotation);
			}
			else {
				clone = Instantiate(bulletPrefab, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation) as Transform;
	            clone.rigidbody.AddForce(GameObject.Find("spawnPointOutFlir").transform.forward * 1000);
			    
					Instantiate(machine_gun_effect, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation);
			}
			
			weapon_Fire_Timer = 0;
			audio.Play();
			
			
			
					    
			
						    
			
			
			bullet_amount += -2;
			weapon_Fire_Timer = 0;
			// A flag set before the delay has passed stays set, so the shot fires on a later frame
			// instead of being dropped.
			GUI_gun_UH60.shooting = false;
		

		}
	}
	
	weapon_Fire_Timer += Time.deltaTime;
}
}
