/*
 * Trigger volume that sets the static inRadius while the assigned player object is inside it, and
 * clears it on exit or at Awake; machine_gun_2 reads the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class machine_gun_radius_2 : MonoBehaviour
{
	[NonSerialized]
	public static bool inRadius;

	public GameObject player;

	public virtual void Awake()
	{
		inRadius = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == player)
			inRadius = true;
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject == player)
			inRadius = false;
	}
}
