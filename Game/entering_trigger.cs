/*
 * Raises the static show_note flag when an object named "Collider" enters this trigger; Start
 * clears it.
 */
using UnityEngine;

using System;




[Serializable]
public class entering_trigger : MonoBehaviour
{
	[NonSerialized]
	public static bool show_note;
	public virtual void Start()
	{
		show_note = false;
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Collider")
		{
			show_note = true;
		}
	}
}
