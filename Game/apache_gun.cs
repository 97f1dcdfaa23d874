/*
 * Fires the gun when the GUI raises GUI_gun.shooting, at most once per weapon_Fire_Delay seconds,
 * spawning a bullet at a point that depends on the active view and pushing it along this object's
 * forward. Ammo is a static count set in Awake from the PlayerPrefs vehicle string, and
 * defaultBullet_amount keeps the starting load. Each shot clears the flag, so the GUI must set it
 * again before the next round.
 */
using UnityEngine;

[System.Serializable]
public class apache_gun : MonoBehaviour
{
    public float fireRate = 0.1f;
    private float nextFire = 0.0f;

    public GameObject minigun;
    public GameObject minigunCockpit;
    public Transform bulletPrefab;
    public float weapon_Fire_Delay = 1f;

    private float weapon_Fire_Timer;
    private Transform bullet;

    public Transform machine_gun_effect;
    public int savedTime;
    [System.NonSerialized]
    public static int bullet_amount;

    [System.NonSerialized]
    public static int defaultBullet_amount;
   

    public virtual void Awake()
    {
        bullet_amount = 1200; 

        minigun = GameObject.Find("Flir_camera");
        minigunCockpit = GameObject.Find("Cockpit_camera");     

        if(PlayerPrefs.GetString("vehicle") == "tiger") bullet_amount = 450;

        // Taken after the tiger override, so it holds the load actually given.
        defaultBullet_amount = bullet_amount;
    }

    public virtual void Update()
    {
        if (GUI_gun.shooting == true && !(weapon_Fire_Timer < weapon_Fire_Delay) && bullet_amount > 0)
        {
            if(Flir_script.inFlir == true)
            {
                if(minigun.active == true)
                {
                    bullet = (Transform)Instantiate(bulletPrefab, GameObject.Find("spawnPoint").transform.position, minigun.transform.rotation);
                    bullet.rigidbody.AddForce(transform.forward * 1000);
                }
            }
            else if(Flir_script.inCockpit == true)
            {
                if(minigunCockpit.active == true)
                {
                    bullet = (Transform)Instantiate(bulletPrefab, GameObject.Find("spawnPoint_Cockpit").transform.position, minigunCockpit.transform.rotation);
                    bullet.rigidbody.AddForce(transform.forward * 1000);
                }
            }
            else
            {   
                // Outside the FLIR and cockpit views the shot also spawns a muzzle effect. It is
                // skipped if spawnPointOutFlir is absent, though the sound, ammo and timer still
                // update.
                if(GameObject.Find("spawnPointOutFlir") != null)
                {
                    bullet = (Transform)Instantiate(bulletPrefab, GameObject.Find("spawnPointOutFlir").transform.position, minigun.transform.rotation);
                    bullet.rigidbody.AddForce(transform.forward * 1000);

                    Instantiate(machine_gun_effect, GameObject.Find("spawnPointOutFlir").transform.position, GameObject.Find("spawnPointOutFlir").transform.rotation);
                }
            }

            weapon_Fire_Timer = 0;
            audio.Play();
            // Each shot spends two rounds, so 1200 gives 600 shots and tiger's 450 gives 225.
            bullet_amount -= 2;

            weapon_Fire_Timer = 0;
            GUI_gun.shooting = false;
        }
        weapon_Fire_Timer += Time.deltaTime;
    }
}
