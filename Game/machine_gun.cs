/*
 * Ground gun that fires bursts at the player helicopter while machine_gun_radius.inRadius is set
 * and the helicopter has not crashed. Update aims at the player and calls Shoot. Shoot spawns a
 * bullet and a muzzle effect at GUNspawnPoint every fireRate seconds until the static fired flag
 * stops it, and Delay and FireAgain time each burst.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class machine_gun : MonoBehaviour
{
	public float damp;

	public Transform rocketPrefab;

	public Transform machine_gun_effect;

	public int savedTime;

	[NonSerialized]
	public static bool fired;

	[NonSerialized]
	public static UnityEngine.Transform rocket_target;

	public GameObject[] mytargets;

	public int curtarget;

	public float fireRate;

	private float nextFire;

	private bool burst;

	public GameObject player;

	public GameObject enemy;

	public machine_gun()
	{
		damp = 3f;
		fireRate = 0.1f;
	}

	public virtual void Awake()
	{
		mytargets = GameObject.FindGameObjectsWithTag("Player");
		damp = 3;
		fired = false;
		player = GameObject.Find("player_Helicopter");
	}

	public virtual void Update()
	{
		if (machine_gun_radius.inRadius)
		{
			if (!helicopter_script.crashedHelicopter)
			{
				damp = 0.3f;
				if (player)
				{
					rocket_target = player.transform;
				}
				if (rocket_target)
				{
					transform.LookAt(player.transform.position);
					Shoot();
				}
			}
		}
	}

	public virtual IEnumerator Delay()
	{
		yield return new WaitForSeconds(1);
		fired = true;
		yield return null;
	}

	public virtual IEnumerator FireAgain()
	{
		// From a burst's first shot, both Delay runs set fired at 1 second, so about 10 shots go
		// out at fireRate 0.1. At 4 seconds this clears fired and burst, so the next burst can
		// start.
		yield return StartCoroutine(Delay());
		yield return new WaitForSeconds(3);
		if (fired)
		{
			audio.Stop();
			fired = false;
		}
		burst = false;
	}

	public virtual void Shoot()
	{
		if (!fired)
		{
			// Same as Time.time > nextFire; nextFire then moves fireRate ahead.
			if (!(Time.time <= nextFire))
			{
				audio.Play();
				nextFire = Time.time + fireRate;
				Transform bullet;
				bullet = (Transform)UnityEngine.Object.Instantiate(rocketPrefab, GameObject.Find("GUNspawnPoint").transform.position, transform.rotation);
				bullet.rigidbody.AddForce(transform.forward * 4000);
				UnityEngine.Object.Instantiate(machine_gun_effect, GameObject.Find("GUNspawnPoint").transform.position, GameObject.Find("GUNspawnPoint").transform.rotation);
			}
			if (!burst)
			{
				burst = true;
				StartCoroutine(Delay());
				StartCoroutine(FireAgain());
			}
		}
	}
}
