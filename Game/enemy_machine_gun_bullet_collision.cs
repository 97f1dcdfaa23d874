/*
 * Every collision spawns the impact effect at the bullet's position and rotation. A coroutine then
 * destroys the bullet 0.1 seconds later.
 */
using UnityEngine;

using System;


using System.Collections;

using System.Collections.Generic;

[Serializable]
public class enemy_machine_gun_bullet_collision : MonoBehaviour
{
	public GameObject explosionImpact;
	public GameObject decal_prefab;
	public RaycastHit hit;
	public virtual IEnumerator OnCollisionEnter(Collision other)
	{
		// Each OnCollisionEnter call runs as its own coroutine. A second hit inside the 0.1 s
		// delay therefore spawns a second impact.
		Instantiate(explosionImpact, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Destroy(gameObject);
		yield return null;
	}
}
