/*
 * Sets complete whenever the helicopter is in the refuel collider,
 * target_waypoint.waypoint3_reached is true and it has not crashed; nothing is latched here.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_29 : MonoBehaviour
{
    [NonSerialized]
    public static bool complete;

    public virtual void Awake()
    {
        complete = false;
    }

    public virtual void Update()
    {
        if (Refuel_Script.inRefuelCollider && target_waypoint.waypoint3_reached && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
