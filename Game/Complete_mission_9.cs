/*
 * Ties the objective to a rescue rather than to enemies. When Rescue_trigger.rescued turns true,
 * splneno latches and the waypoint state advances to number 2 with waypoint1 reached. complete
 * needs splneno plus refuel and no crash.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_9 : MonoBehaviour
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
            if (Rescue_trigger.rescued == true)
            {
                splneno = true;
                target_waypoint.waypoint1_reached = true;
                target_waypoint.waypoint_nr = 2;
            }
            else
            {
                splneno = false;
            }
        }

        // Both flags stay true until the next Awake resets them.
        if (splneno && Refuel_Script.inRefuelCollider && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
