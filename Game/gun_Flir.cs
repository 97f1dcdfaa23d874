/*
 * Shows the gun object only while Flir_script.inFlir is true, and hides it at Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class gun_Flir : MonoBehaviour
{
	public GameObject gun;

	public virtual void Awake()
	{
		gun.active = false;
	}

	public virtual void Update()
	{
		if (Flir_script.inFlir == true)
		{
			gun.active = true;
		}
		else
		{
			gun.active = false;
		}
	}
}
