/*
 * Turns this object against the player helicopter's heading by copying the negated y component of
 * the helicopter's rotation quaternion each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Sun_rotate : MonoBehaviour
{
	public GameObject player_helicopter;

	public virtual void Start()
	{
		// Find matches this exact name and returns null when no such object exists.
		player_helicopter = GameObject.Find("player_Helicopter");
	}

	public virtual void Update()
	{
		Quaternion rotation = base.transform.rotation;
		// Only the raw y component changes; x, z and w are left as they were.
		rotation.y = -player_helicopter.transform.rotation.y;
		base.transform.rotation = rotation;
	}
}
