/*
 * Shows the gun object only while Flir_script.inFlir is false, and shows it at Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class gun_Pevny : MonoBehaviour
{
	public GameObject gun;

	public virtual void Awake()
	{
		gun.active = true;
	}

	public virtual void Update()
	{
		if (Flir_script.inFlir == true)
		{
			gun.active = false;
		}
		else
		{
			gun.active = true;
		}
	}
}
