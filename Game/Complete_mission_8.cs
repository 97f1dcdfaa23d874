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

    public Complete_mission_8()
    {
    }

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
                splneno = true;
                target_waypoint.waypoint3_reached = true;
                target_waypoint.waypoint_nr = 4;
            }
            else
            {
                splneno = false;
            }
        }

        bool flag = true;
        if (splneno == flag && Refuel_Script.inRefuelCollider == flag && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
