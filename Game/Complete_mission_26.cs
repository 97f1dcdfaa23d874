/*
 * Sets complete after trigger_final.splneno has been seen true, which also marks waypoint 3
 * reached and sets waypoint_nr to 4, and the uncrashed helicopter then reaches the refuel
 * collider.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_26 : MonoBehaviour
{
    [NonSerialized]
    public static bool complete;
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
            // The latch keeps these waypoint writes to a single frame.
            if (trigger_final.splneno == true)
            {
                splneno = true;
                target_waypoint.waypoint3_reached = true;
                target_waypoint.waypoint_nr = 4;
            }
        }

        if (splneno && Refuel_Script.inRefuelCollider && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
