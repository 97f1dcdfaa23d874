/*
 * Starts the collider as a trigger and makes it solid on the first trigger or collision contact.
 */
using System;
using UnityEngine;

[Serializable]
public class Chinook_hummer_collision : MonoBehaviour
{
	public virtual void Start()
	{
		collider.isTrigger = true;
	}

	public virtual void OnCollisionEnter()
	{
		collider.isTrigger = false;
	}

	public virtual void OnTriggerEnter()
	{
		collider.isTrigger = false;
	}
}
