/*
 * In third-person view during missions 15 and 21, shows the seated marines while a landing-in
 * trigger is done but its matching landing trigger is not, and hides them otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Chinook_marines : MonoBehaviour
{
	public GameObject Marines_sit;

	public virtual void Update()
	{
		if (Flir_script.inThird && (target_waypoint.missionNr == 15 || target_waypoint.missionNr == 21))
		{
			// The _21 pair is checked first, so once trigger_landing_in_21 is done the other pair
			// is ignored.
			if (trigger_landing_in_21.splneno)
			{
				if (!trigger_landing_21.splneno)
				{
					Marines_sit.active = true;
				}
				else
				{
					Marines_sit.active = false;
				}
			}
			else if (trigger_landing_in.splneno)
			{
				if (!trigger_landing.splneno)
				{
					Marines_sit.active = true;
				}
				else
				{
					Marines_sit.active = false;
				}
			}
			else
			{
				Marines_sit.active = false;
			}
		}
	}
}
