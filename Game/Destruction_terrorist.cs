/*
 * Drives a soldier's animator from pose flags set in the inspector. It switches to the death
 * animation on a named projectile hit, any collision faster than 1, a shrapnel trigger or a sniper
 * shot. Every death path clears target_helfires' lock, sets die, disables coll and removes the
 * rigidbody; for a walking soldier it first stops iTween motion. Sniper deaths are delayed: Update
 * turns the range of Sniper_gun's raycast hit into hitTime, and Bullet_impact waits that long
 * before checking whether the hit collider is this soldier's.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Destruction_terrorist : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool getHit;
	public Vector3 position;
	public Animator anim;
	public Collider coll;
	/// <summary>
	/// Holds the rotation quaternion's y component, not an Euler angle. It is captured for
	/// non-walking soldiers and written back every frame.
	/// </summary>
	private float rotY;
	[System.NonSerialized]
	public static bool changeState;
	private bool destroyed;
	[System.NonSerialized]
	public static float hitTime;
	
	public GameObject bodyCollider;
	public bool lezici;
	public bool klecici_fire;
	public bool klecici;
	public bool stojici_fire;
	public bool walk;
	
	// Use this for initialization
	[System.NonSerialized]
	public static bool walking;

	// An enemy of a mission's goal list is down when its object is gone, or it is a soldier shot down
	// (his body stays, his rigidbody is removed).
	public static bool IsDown(GameObject enemy)
	{
		return enemy == null || (enemy.GetComponent<Destruction_terrorist>() != null && enemy.rigidbody == null);
	}

	public virtual void Awake () 
	{
		getHit = false;
		
        anim = GetComponent<Animator>();

		if(!walk)
			rotY = transform.rotation.y;
		
		changeState = false;
		destroyed = false;
		
		// The pose flags do not exclude each other; each true flag sets its own animator bool.
		if(lezici)
			anim.SetBool("down", true);
		if(klecici)
			anim.SetBool("kleknout", true);
		if(klecici_fire)
			anim.SetBool("kleknout_fire", true);
		if(stojici_fire)
			anim.SetBool("stojici_fire", true);
		if(walk)
			anim.SetBool("walk", true);
	}

	public virtual void OnCollisionEnter(Collision collision) 
	{
		if(collision.gameObject.tag == "Bullet" || collision.gameObject.name == "AS_Bullet(Clone)" 
		   || collision.gameObject.name == "machine_gun_bullet(Clone)" || collision.gameObject.name == "machine_gun_bullet" || collision.gameObject.name == "machine_gun_bullet_UH60(Clone)" || collision.gameObject.name == "machine_gun_bullet_UH60" || collision.gameObject.name == "missile(Clone)" || collision.gameObject.name == "missile"
		   || collision.gameObject.name == "missile_artillery(Clone)" || collision.gameObject.name == "missile_artillery")
		{
			target_helfires.tempLocked = true;
			target_helfires.locked = false;
			// down, walk and run are cleared before die is set, so no pose bool stays set
			// alongside die.
			anim.SetBool("down", false);
			anim.SetBool("walk", false);
			anim.SetBool("run", false);
			anim.SetBool("die", true);
			coll.enabled = false;
			// A soldier that does not walk only loses his rigidbody. A walker also has
			// iTween stopped, so iTween stops moving it.
			if(!walk)
				Destroy(rigidbody);
			else
			{
				iTween.Stop(gameObject);
				Destroy(rigidbody);
			}
		}

		// This test ignores what was hit, so contact with any object at a relative speed above 1
		// kills the soldier.
		if(collision.relativeVelocity.magnitude > 1)
		{
			target_helfires.tempLocked = true;
			target_helfires.locked = false;
			anim.SetBool("down", false);
			anim.SetBool("walk", false);
			anim.SetBool("run", false);
			anim.SetBool("die", true);
			coll.enabled = false;
			if(!walk)
				Destroy(rigidbody);
			else
			{
				iTween.Stop(gameObject);
				Destroy(rigidbody);
			}
		}

	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "srapnel" || other.gameObject.name == "srapnel(Clone)")
		{
			target_helfires.tempLocked = true;
			target_helfires.locked = false;
			anim.SetBool("down", false);
			anim.SetBool("walk", false);
			anim.SetBool("run", false);
			anim.SetBool("die", true);
			coll.enabled = false;

			if(!walk)
				Destroy(rigidbody);
			else
			{
				iTween.Stop(gameObject);
				Destroy(rigidbody);
			}
		}
	}

	public virtual void Update()
	{
		if(!walk)
		{
			Quaternion _TempRotation = transform.rotation;
			_TempRotation.y = rotY;
			transform.rotation = _TempRotation;
		}

		//hit
		hitTime = Sniper_gun.hit.distance/805;
		
		// Every soldier starts a coroutine each frame while shoot stays true, and the first one to
		// finish its wait clears shoot.
		if(Sniper_gun.shoot)
		StartCoroutine("Bullet_impact");
	}
	
	/// <summary>
	/// Waits hitTime, which Update derives from range: a hit 805 units away waits 1 second, and one
	/// 402.5 units away waits 0.5.
	/// </summary>
	public virtual IEnumerator  Bullet_impact (){
        yield return new WaitForSeconds(hitTime);
	
		// destroyed stops a later sniper coroutine from replaying the death once the soldier is
		// already down.
		if (Sniper_gun.hit.collider != null && Sniper_gun.hit.collider == coll && destroyed == false)
		{
			target_helfires.tempLocked = true;
			target_helfires.locked = false;
			anim.SetBool("down", false);
			anim.SetBool("walk", false);
			anim.SetBool("run", false);
			anim.SetBool("die", true);
			coll.enabled = false;
			
			if(!walk)
				Destroy(rigidbody);
			else
			{
				iTween.Stop(gameObject);
				Destroy(rigidbody);
			}
			
			destroyed = true;
		}
	
	Sniper_gun.shoot = false;
	}
	
}
