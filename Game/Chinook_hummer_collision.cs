using System;
using UnityEngine;

[Serializable]
public class Chinook_hummer_collision : MonoBehaviour
{
	public virtual void Start()
	{
		((Component)this).collider.isTrigger = true;
	}

	public virtual void OnCollisionEnter()
	{
		((Component)this).collider.isTrigger = false;
	}

	public virtual void OnTriggerEnter()
	{
		((Component)this).collider.isTrigger = false;
	}
}
