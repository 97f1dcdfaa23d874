/*
 * Sets complete after trigger_landing_vip.splneno has been seen true and the helicopter is then in
 * the refuel collider without having crashed.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_28 : MonoBehaviour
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
        // Latched, so the landing has to register only once.
        if (!splneno)
        {
            if (trigger_landing_vip.splneno == true)
            {
                splneno = true;
            }
        }

        if (splneno && Refuel_Script.inRefuelCollider && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
