/*
 * Fires the helicopter gun as a pair of bullets, one from each side spawn point, whenever
 * GUI_gun.shooting is set, the fire timer has reached its delay and ammunition remains. Each shot
 * clears GUI_gun.shooting, so one request yields exactly one pair. Muzzle effects appear at the
 * cockpit spawn points or the outside spawn points depending on Flir_script.inCockpit. The shared
 * bullet_amount counter is reset in Awake.
 */
using UnityEngine;

public class oh6_gun : MonoBehaviour {

    public Transform bulletPrefab;
    public Transform machine_gun_effect;
    public int savedTime;
	static public int bullet_amount;

	public float fireRate = 0.1f;
	
	private float nextFire = 0;
	
	public AudioSource gunSound;
	
	private float weapon_Fire_Delay = 0.07f;
	private float weapon_Fire_Timer;

    Transform bulletL, bulletR;

    public GameObject rocket_spawnPointL;
    public GameObject rocket_spawnPointR;

    public GameObject rocket_spawnPointL_Cockpit;
    public GameObject rocket_spawnPointR_Cockpit;

    public void Awake() {
			
		// Static, so every oh6_gun shares this count, and any instance waking resets it; each pair
		// of bullets costs one unit.
		bullet_amount = 2000;
		
	}
	
	public void Update () {

		// The timer is checked before this frame's deltaTime is added; at 60 fps a shot resets it
		// and the next passes 0.07 on the fifth frame after (0.083), about 12 shots per second.
		if ( GUI_gun.shooting
			&& weapon_Fire_Timer >= weapon_Fire_Delay
			&& bullet_amount > 0 )  {
			
			bulletL = (Transform)Instantiate(bulletPrefab, rocket_spawnPointL.transform.position, rocket_spawnPointL.transform.rotation);
			bulletR = (Transform)Instantiate(bulletPrefab, rocket_spawnPointR.transform.position, rocket_spawnPointR.transform.rotation);

            bulletL.rigidbody.AddForce(transform.forward * 1500);
			bulletR.rigidbody.AddForce(transform.forward * 2000);

            if (Flir_script.inCockpit == false)
            {
                Instantiate(machine_gun_effect, rocket_spawnPointL.transform.position, rocket_spawnPointL.transform.rotation);
                Instantiate(machine_gun_effect, rocket_spawnPointR.transform.position, rocket_spawnPointR.transform.rotation);
            }
            else
            {
                Instantiate(machine_gun_effect, rocket_spawnPointL_Cockpit.transform.position, rocket_spawnPointL_Cockpit.transform.rotation);
                Instantiate(machine_gun_effect, rocket_spawnPointR_Cockpit.transform.position, rocket_spawnPointR_Cockpit.transform.rotation);
            }

			weapon_Fire_Timer = 0;
			
			gunSound.Play();

            bullet_amount--;
			weapon_Fire_Timer = 0;
			
			GUI_gun.shooting = false;
		}

		// Accumulates every frame, including frames where nothing is requested, so the first
		// request after a pause fires at once.
		weapon_Fire_Timer += Time.deltaTime;
		
	}
}
