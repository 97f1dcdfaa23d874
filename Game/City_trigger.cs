/*
 * Sets the static inTrigger flag when this collider enters the object named City_trigger. Start
 * clears the flag, and nothing in this file clears it after that.
 */
using System;
using UnityEngine;

[Serializable]
public class City_trigger : MonoBehaviour
{
	private GameObject city_trigger;

	[NonSerialized]
	public static bool inTrigger = false;

	public virtual void Start()
	{
		city_trigger = GameObject.Find("City_trigger");
		inTrigger = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == city_trigger)
		{
			inTrigger = true;
		}
	}
}
