/*
 * Shows the projectile only while Flir_script.inFlir is set, and on collision spawns the impact
 * effect at its pose and destroys itself 0.1 seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class hydra_collision : MonoBehaviour
{
	public GameObject explosionImpact;

	public virtual void Awake()
	{
		renderer.enabled = false;
	}

	public virtual void Update()
	{
		if (Flir_script.inFlir)
		{
			renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
		}
	}

	public virtual IEnumerator OnCollisionEnter()
	{
		UnityEngine.Object.Instantiate(explosionImpact, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		UnityEngine.Object.Destroy(gameObject);
		yield return null;
	}
}
