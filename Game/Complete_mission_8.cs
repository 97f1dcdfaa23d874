/*
 * Latches splneno when enemies 0–2 are all destroyed, moving the waypoint state to number 4 with
 * waypoint3 marked reached. complete then follows once the helicopter is in the refuel collider
 * and has not crashed.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_8 : MonoBehaviour
{
    [NonSerialized]
    public static bool complete;
    public GameObject[] enemy;
    [NonSerialized]
    public static bool splneno;

    public virtual void Awake()
    {
        complete = false;
        splneno = false;
    }

    public virtual void Update()
    {
        if (!splneno)
        {
            if (enemy[0] == null && enemy[1] == null && enemy[2] == null)
            {
                // Runs a single time, since the splneno check above skips this block afterwards.
                splneno = true;
                target_waypoint.waypoint3_reached = true;
                target_waypoint.waypoint_nr = 4;
            }
            else
            {
                splneno = false;
            }
        }

        if (splneno && Refuel_Script.inRefuelCollider && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
