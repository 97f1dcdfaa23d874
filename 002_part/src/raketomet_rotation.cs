using System;
using System.Collections;
using UnityEngine;

// The SAM launcher: while the player is inside rocket_radius it turns to rocket_target and fires
// one homing rocket, then may fire again after 30 seconds.
[Serializable]
public class raketomet_rotation : MonoBehaviour
{
	public Transform rocketPrefab;

	public Transform target;

	[NonSerialized]
	public static bool fired;

	[NonSerialized]
	public static Transform rocket_target;

	public virtual void Awake()
	{
		fired = false;
		rocket_target = target;
	}

	public virtual void Update()
	{
		if (rocket_radius.inRadius && !helicopter_script.crashedHelicopter && rocket_target)
		{
			transform.LookAt(rocket_target);
			Shoot();
		}
	}

	public virtual void Shoot()
	{
		if (!fired)
		{
			Instantiate(rocketPrefab, transform.Find("spawnPoint").position, transform.Find("spawnPoint").rotation);
			incoming_missile.showNote = true;
			fired = true;
			StartCoroutine(Delay());
		}
	}

	public virtual IEnumerator Delay()
	{
		yield return new WaitForSeconds(30);
		fired = false;
	}
}
