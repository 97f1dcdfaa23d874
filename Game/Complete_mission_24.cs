/*
 * Sets complete once all three GUI_target_switch targets are marked, which also marks waypoint 3
 * reached and sets waypoint_nr to 4, and the uncrashed helicopter then reaches the refuel
 * collider.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_24 : MonoBehaviour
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
            // All three marks must hold in the same frame for the stage to latch.
            if (GUI_target_switch.target1_marked && GUI_target_switch.target2_marked && GUI_target_switch.target3_marked)
            {
                splneno = true;
                // Written once, since splneno then keeps this block from running again.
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
