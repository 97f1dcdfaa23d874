/*
 * Runs two enemy stages in order and sets complete when both are cleared and the uncrashed
 * helicopter is in the refuel collider. Clearing the first group moves waypoint progress to 4 and
 * clearing the second moves it to 5.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_23 : MonoBehaviour
{
    [NonSerialized]
    public static bool complete;
    public GameObject[] enemy;
    public GameObject[] enemy2;
    [NonSerialized]
    public static bool splneno1;
    [NonSerialized]
    public static bool splneno2;

    public virtual void Awake()
    {
        complete = false;
        splneno1 = false;
        splneno2 = false;
    }

    public virtual void Update()
    {
        if (!splneno1)
        {
            // An empty enemy array passes TrueForAll, so stage one would clear on the first frame.
            if (Array.TrueForAll(enemy, Destruction_terrorist.IsDown))
            {
                splneno1 = true;
                target_waypoint.waypoint3_reached = true;
                target_waypoint.waypoint_nr = 4;
            }
            else
            {
                splneno1 = false;
            }
        }
        else if (!splneno2)
        {
            // enemy2 is checked only after stage one has latched, so if group two falls first,
            // splneno2 turns true in the frame after stage one clears, and the waypoint values go
            // 4 and then 5 in consecutive frames.
            if (Array.TrueForAll(enemy2, Destruction_terrorist.IsDown))
            {
                splneno2 = true;
                target_waypoint.waypoint4_reached = true;
                target_waypoint.waypoint_nr = 5;
            }
            else
            {
                splneno2 = false;
            }
        }

        // Both stages are required, so clearing only one group never sets complete.
        if (splneno1 && splneno2 && Refuel_Script.inRefuelCollider && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
