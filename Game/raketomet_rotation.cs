using System;
using System.Collections;
using UnityEngine;

// The SAM launcher: while the player is inside rocket_radius and has not crashed, it aims at the
// nearest object tagged Player (the helicopter or a flare it dropped) and fires one homing rocket,
// which rocket_destroy steers at rocket_target; it may fire again 30 seconds later. For those 30 seconds
// (fired; the rocket lives 10) it keeps choosing, so rocket_target is not left on a destroyed flare.
[Serializable]
public class raketomet_rotation : MonoBehaviour
{
	public Transform rocketPrefab;

	[NonSerialized]
	public static bool fired;

	[NonSerialized]
	public static Transform rocket_target;

	public virtual void Awake()
	{
		fired = false;
	}

	public virtual void Update()
	{
		if ((rocket_radius.inRadius || fired) && !helicopter_script.crashedHelicopter)
		{
			float distance = Mathf.Infinity;
			foreach (GameObject target in GameObject.FindGameObjectsWithTag("Player"))
				if (Vector3.Distance(transform.position, target.transform.position) < distance)
				{
					distance = Vector3.Distance(transform.position, target.transform.position);
					rocket_target = target.transform;
				}
			if (rocket_target)
			{
				transform.LookAt(rocket_target);
				Shoot();
			}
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
