/*
 * Every two seconds it checks the rigidbody and destroys the particle object once the body is
 * asleep. check keeps it to one coroutine at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class tank_particle_stop : MonoBehaviour
{
	public GameObject particle;
	public bool check = true;
	
	public virtual void Update ()
	{
		if(check) StartCoroutine_Auto (StopEmit ());
	}
	
	public virtual IEnumerator StopEmit ()
	{	
		check = false;
		
		yield return new WaitForSeconds(2);

		if(rigidbody.IsSleeping())
		{
			if(particle) Destroy( particle);
		}
		check = true;
	}
}
