/*
 * Latches splneno once all 16 enemy slots compare equal to null, and at that moment moves the
 * shared waypoint state to number 3 with waypoint2 marked reached. complete is set only after
 * that, while the helicopter sits in the refuel collider and has not crashed.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_7 : MonoBehaviour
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
            // Index 15 is read, so an array shorter than 16 throws here.
            if (enemy[0] == null && (enemy[1] == null && (enemy[2] == null && (enemy[3] == null && (enemy[4] == null && (enemy[5] == null && (enemy[6] == null && (enemy[7] == null && (enemy[8] == null && (enemy[9] == null && (enemy[10] == null && (enemy[11] == null && (enemy[12] == null && (enemy[13] == null && (enemy[14] == null && enemy[15] == null)))))))))))))))
            {
                splneno = true;
                // Runs once, because the outer splneno check skips this block after the latch.
                target_waypoint.waypoint2_reached = true;
                target_waypoint.waypoint_nr = 3;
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
