/*
 * Each frame, colors this material white while waypoint_nr equals 2 and yellow otherwise.
 */
using UnityEngine;

[System.Serializable]
public class w2 : MonoBehaviour {
	
	public virtual void  Update (){
		if (target_waypoint.waypoint_nr == 2) 
			GetComponent<Renderer>().material.color = Color.white;
		else
			GetComponent<Renderer>().material.color = Color.yellow;
		}
		}
