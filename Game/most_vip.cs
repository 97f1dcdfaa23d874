/*
 * Each frame until the objective is met, it checks that enemies 0–5 are gone and enemies 6–9 have
 * no rigidbody, then sets waypoint 3 as reached and the waypoint number to 4.
 */
using UnityEngine;

[System.Serializable]
public class most_vip : MonoBehaviour {
	public GameObject [] enemy;
	
	static public bool splneno;
	
	void Start () {
		splneno = false;
	
	}
	
	void Update () {
	if(!splneno)
	{
	if(enemy[0] == null && enemy[1] == null && enemy[2] == null && enemy[3] == null && enemy[4] == null && enemy[5] == null && !enemy[6].rigidbody && !enemy[7].rigidbody && !enemy[8].rigidbody && !enemy[9].rigidbody)
	{
	splneno = true;
	target_waypoint.waypoint3_reached = true;
	target_waypoint.waypoint_nr = 4;
	}
	else
	splneno = false;
	}
	}
}
