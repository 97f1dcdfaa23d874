/*
 * Outside missions 7, 12, 13, 15, 16, 19, 20, 21, 22 and 30, a collider named Collider entering
 * this trigger marks waypoint 2 reached and advances waypoint_nr to 3.
 */
using UnityEngine;

[System.Serializable]
public class waypoint2 : MonoBehaviour {
	
	public virtual void  OnTriggerEnter ( Collider other  ){

			if (other.gameObject.name == "Collider" && target_waypoint.missionNr != 7 && target_waypoint.missionNr != 12 && target_waypoint.missionNr != 13 && target_waypoint.missionNr != 15 && target_waypoint.missionNr != 16 && target_waypoint.missionNr != 19 && target_waypoint.missionNr != 20 && target_waypoint.missionNr != 21 && target_waypoint.missionNr != 22 && target_waypoint.missionNr != 30)
		{
			target_waypoint.waypoint2_reached = true;
			target_waypoint.waypoint_nr = 3;
	}
	}
		/// <summary>
		/// The check runs every frame, so the object is destroyed whenever waypoint2_reached
		/// becomes true.
		/// </summary>
		public virtual void  Update (){
		if (target_waypoint.waypoint2_reached == true)
					Destroy(gameObject);
		

	
	}
}
