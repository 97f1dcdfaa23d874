/*
 * Shows the object named Rope only while waypoint1.inWaypoint holds and rychlostInt divided by
 * 2.532 is under 15. Once Rescue_trigger.rescued is set, the rope stays hidden.
 */
using UnityEngine;

[System.Serializable]
public class Show_rope : MonoBehaviour {

	private GameObject rope;

	public virtual void Start (){

		rope = GameObject.Find ("Rope");

	}

	public virtual void Update (){
		
		if(waypoint1.inWaypoint) {

			// Example: a reading of 37 gives 14.6 and shows the rope, while 38 gives about 15.01
			// and hides it.
			if(Dashboard_Gauges_Script.rychlostInt/2.532f < 15 )

				rope.active = true;

			else

				rope.active = false;

		}

		else {

			rope.active = false;

		}

		if(Rescue_trigger.rescued) {

			rope.active = false;

		}

	}

}
