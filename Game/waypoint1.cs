/*
 * Outside missions 6, 9, 10, 11, 15, 17, 18 and 21, a collider named Collider entering this
 * trigger marks waypoint 1 reached and sets waypoint_nr to 2. In those missions, any entering
 * collider only sets inWaypoint.
 */
using UnityEngine;

[System.Serializable]
public class waypoint1 : MonoBehaviour {
	static public bool inWaypoint;
	
	public virtual void  Start (){
		inWaypoint = false;
			}	
	
	public virtual void  OnTriggerEnter ( Collider other  ){

		if (target_waypoint.missionNr != 6 && target_waypoint.missionNr != 9 && target_waypoint.missionNr != 10 && target_waypoint.missionNr != 11 && target_waypoint.missionNr != 15 && target_waypoint.missionNr != 17 && target_waypoint.missionNr != 18 && target_waypoint.missionNr != 21)
		{
		if (other.gameObject.name == "Collider") 
		{
			target_waypoint.waypoint1_reached = true;

		target_waypoint.waypoint_nr = 2;
		}
		}

		else 	
		{
			inWaypoint = true;
		}
	}
	/// <summary>
	/// The reached flag is static, so this object is destroyed even when another script sets it.
	/// </summary>
	public virtual void  Update (){
		if (target_waypoint.waypoint1_reached == true)
					Destroy(gameObject);
		

	
	}
}
