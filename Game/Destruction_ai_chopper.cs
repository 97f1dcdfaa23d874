/*
 * Gives an enemy helicopter hit points that drop through TakeDamage or machine-gun collisions. At
 * zero or below it spawns an explosion and the wreck prefab vrak at its pose, then destroys
 * itself.
 */
using UnityEngine;

[System.Serializable]
public class Destruction_ai_chopper : MonoBehaviour
{
	public GameObject explosion_Prefab;

	[System.NonSerialized]
	public static bool getHit;
	public GameObject vrak;
	public int health = 20;

	// Use this for initialization
	public virtual void Awake () 
	{
		getHit = false;
	}

	/// <summary>
	/// Damage is subtracted as given, and the check is &lt;= 0, so overshooting still kills: 20
	/// health taking 25 damage ends at -5.
	/// </summary>
	public virtual void TakeDamage(int Damage)
	{
		health -= Damage;

		if(health <= 0)
		{
			Instantiate(explosion_Prefab, transform.position, transform.rotation);
			Instantiate(vrak, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}

	public virtual void OnCollisionEnter(Collision other)
	{

		// Besides gun bullets, any object named Collider counts as one bullet hit, so 20 such
		// contacts bring down a chopper at full health.
		if (other.gameObject.name == "machine_gun_bullet(Clone)" || other.gameObject.name == "machine_gun_bullet" || other.gameObject.name == "machine_gun_bullet_UH60(Clone)" || other.gameObject.name == "machine_gun_bullet_UH60" || other.gameObject.name == "Collider")
        {
            health -= 1;

            if (health <= 0)
            {
                Instantiate(explosion_Prefab, transform.position, transform.rotation);
                Instantiate(vrak, transform.position, transform.rotation);

                Destroy(gameObject);
            }
        }

	}
}
