/*
 * Sets complete whenever the helicopter is in the refuel collider, trigger_landing_21.splneno is
 * true and it has not crashed, with no latched stage of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_21 : MonoBehaviour
{
    [NonSerialized]
    public static bool complete;

    public virtual void Awake()
    {
        complete = false;
    }

    public virtual void Update()
    {
        if (Refuel_Script.inRefuelCollider && trigger_landing_21.splneno && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
