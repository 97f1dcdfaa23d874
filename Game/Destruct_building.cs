/*
 * Turns a building into an explosion and wreckage once its health runs out. Damage comes from
 * collisions with the player's helicopter, machine-gun bullets, missiles and hydra rockets. Each
 * kill path spawns explosion_Prefab and vrak_Prefab at the building's pose and clears
 * target_helfires' lock flags. Buildings with a rigidbody are hidden and turned into triggers
 * rather than destroyed, and Respawn can show them again; buildings without one are destroyed.
 * Whether the chopper has ever rammed a building is kept in the PlayerPrefs key building_Hit,
 * which Start loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Destruct_building : MonoBehaviour
{
    public GameObject explosion_Prefab;
    public GameObject vrak_Prefab;
    [System.NonSerialized]
    public static bool getHit;
    [System.NonSerialized]
    public static int respawnTime = 240;
    [System.NonSerialized]
    public static int destroyed;
    [System.NonSerialized]
    public static bool show_achiev;
    public GameObject achievement_audio;
    /// <summary>
    /// Hit points shared by all damage sources: 20 machine-gun bullets or 4 hydra rockets
    /// (20-5-5-5-5=0) bring it to zero, while one ram, missile or artillery missile empties it at
    /// once.
    /// </summary>
    public int health = 20;
    /// <summary>
    /// Local copy of the building_Hit preference, so the preference is written only on the first
    /// fast ram and not on every one.
    /// </summary>
    private bool chopperHit;

    [System.NonSerialized]
    public static bool hellfire_done;
    [System.NonSerialized]
    public static bool rocket_done;

    // Use this for initialization
    public virtual void Start()
    {

        achievement_audio = GameObject.Find("_Achievements");
        int damage = PlayerPrefs.GetInt("destroyed_buildings");

        // PlayerPrefs returns 0 for a key that was never saved, so a fresh install starts with
        // chopperHit false.
        if (PlayerPrefs.GetInt("building_Hit") == 0)
            chopperHit = false;
        else
            chopperHit = true;
    }

    /// <summary>
    /// Undoes the hide done for rigidbody buildings: after respawnTime seconds (240 by default) the
    /// renderer is visible and the collider solid again.
    /// </summary>
    public virtual IEnumerator Respawn()
    {
        yield return new WaitForSeconds(respawnTime);
        renderer.enabled = true;
        collider.isTrigger = false;
        yield return null;

    }

    public virtual void Achievement_10() { }
    public virtual void Achievement_100() { }

    public virtual void Achievement_1000() {  }

    public virtual void Check() { }

    public virtual void OnCollisionEnter(Collision other)
    {
        // Matching is by GameObject name, so these exact names, including the (Clone) suffix Unity
        // gives instantiated copies, must stay in step with the prefab names.
        if (other.gameObject.name == "player_Helicopter")
        {
            // Only rams faster than 15 units per second count; touching the building at 10 does
            // nothing.
            if (other.relativeVelocity.magnitude > 15)
            {
                if (!chopperHit)
                {
                    PlayerPrefs.SetInt("building_Hit", 1);
                    chopperHit = true;
                }
                // Subtracting health from itself sets it to zero, so any fast ram destroys the
                // building outright.
                health -= health;

                if (health <= 0)
                {
                    // Resets the static lock flags on target_helfires, so a lock held on this
                    // building does not outlive it.
                    target_helfires.tempLocked = true;
                    target_helfires.locked = false;
                    Instantiate(explosion_Prefab, transform.position, transform.rotation);
                    Instantiate(vrak_Prefab, transform.position, transform.rotation);
                    Destroy(gameObject);         
                }
            }
        }


        if (other.gameObject.name == "machine_gun_bullet(Clone)" || other.gameObject.name == "machine_gun_bullet" || other.gameObject.name == "machine_gun_bullet_UH60(Clone)" || other.gameObject.name == "machine_gun_bullet_UH60")
        {
            health -= 1;

            if (health <= 0)
            {
                target_helfires.tempLocked = true;
                target_helfires.locked = false;
                Instantiate(explosion_Prefab, transform.position, transform.rotation);
                Instantiate(vrak_Prefab, transform.position, transform.rotation);
                // Check runs only on this machine-gun kill path.
                Check();

                destroyed = PlayerPrefs.GetInt("destroyed_buildings");	

                // A rigidbody building is only hidden and made a trigger, so nothing collides with
                // it, and the object stays alive for Respawn. Prefab_destroy.movable is raised as
                // a shared static flag.
                if(gameObject.rigidbody){
                    renderer.enabled = false;
                    collider.isTrigger = true;
                    Prefab_destroy.movable = true;
                }

				else
                	Destroy(gameObject);     
            }
        }

         if (other.gameObject.name == "missile(Clone)" || other.gameObject.name == "missile")
        {
            health -= health;

            if (health <= 0)
            {
                target_helfires.tempLocked = true;
                target_helfires.locked = false;
                Instantiate(explosion_Prefab, transform.position, transform.rotation);
                Instantiate(vrak_Prefab, transform.position, transform.rotation);

                destroyed = PlayerPrefs.GetInt("destroyed_buildings");

                if (gameObject.rigidbody)
                {
                    renderer.enabled = false;
                    collider.isTrigger = true;
                    Prefab_destroy.movable = true;
                }

                else
                    Destroy(gameObject);    
            }
        }


         if (other.gameObject.name == "missile_artillery(Clone)" || other.gameObject.name == "missile_artillery")
         {
             health -= health;

             if (health <= 0)
             {
                 target_helfires.tempLocked = true;
                 target_helfires.locked = false;
                 Instantiate(explosion_Prefab, transform.position, transform.rotation);
                 Instantiate(vrak_Prefab, transform.position, transform.rotation);

                 destroyed = PlayerPrefs.GetInt("destroyed_buildings");
                 if (gameObject.rigidbody)
                 {
                     renderer.enabled = false;
                     collider.isTrigger = true;
                     Prefab_destroy.movable = true;
                 }

                 else
                     Destroy(gameObject);  
             }
         }

		if (other.gameObject.name == "hydra(Clone)" || other.gameObject.name == "hydra")
        {
        	// Each hydra rocket removes 5 hit points, so at the default 20 the fourth rocket is
        	// the kill.
        	health-=5;
        
        	if (health <= 0)
            {
                target_helfires.tempLocked = true;
                target_helfires.locked = false;
                Instantiate(explosion_Prefab, transform.position, transform.rotation);
                Instantiate(vrak_Prefab, transform.position, transform.rotation);

                destroyed = PlayerPrefs.GetInt("destroyed_buildings");
                if (gameObject.rigidbody)
                {
                    renderer.enabled = false;
                    collider.isTrigger = true;
                    Prefab_destroy.movable = true;
                }

                else
                    Destroy(gameObject); 
            }
        }

    }
}
