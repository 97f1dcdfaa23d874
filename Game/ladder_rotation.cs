/*
 * While in the cockpit, sets this object's z rotation to the negative of the player's roll so the
 * ladder counter-rolls; Awake also resets the shared crash flag.
 */
using System;
using UnityEngine;

[Serializable]
public class ladder_rotation : MonoBehaviour
{
	public GameObject player;

	public bool night;

	public virtual void Awake()
	{
		helicopter_script.crashedHelicopter = false;
		renderer.enabled = true;
	}

	public virtual void Update()
	{
		if (Flir_script.inCockpit)
		{
			float roll;
			roll = -player.transform.eulerAngles.z;
			Vector3 angles;
			angles = transform.eulerAngles;
			angles.z = roll;
			transform.eulerAngles = angles;
		}
	}
}
