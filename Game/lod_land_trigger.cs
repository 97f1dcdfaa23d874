/*
 * Judges boat landings in mission 4. A player collider or an object named "coll_lod" entering the
 * trigger counts as landed once lod_vip.splneno is set, and otherwise starts the mission-failed
 * delay. Awake reads the Land_on_boat preference into boat_landing.
 */
using System;
using UnityEngine;

[Serializable]
public class lod_land_trigger : MonoBehaviour
{
	public GameObject player;

	[NonSerialized]
	public static bool boat_landing;

	[NonSerialized]
	public static bool landed;

	public virtual void Awake()
	{
		landed = false;
		player = GameObject.Find("Collider");
		if (PlayerPrefs.GetInt("Land_on_boat") == 0)
		{
			boat_landing = false;
		}
		else
		{
			boat_landing = true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject == player)
		{
			// Only the player collider leaving clears landed.
			landed = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (target_waypoint.missionNr == 4)
		{
			if (other.gameObject == player || other.gameObject.name == "coll_lod")
			{
				if (!helicopter_script.crashedHelicopter)
				{
					if (lod_vip.splneno)
					{
						landed = true;
					}
					else
					{
						Mission_failed.missionFailed = true;
						Mission_failed failed = (Mission_failed)FindObjectOfType(typeof(Mission_failed));
						failed.StartCoroutine_Auto(failed.Delay());
					}
				}
			}
		}
	}
}
