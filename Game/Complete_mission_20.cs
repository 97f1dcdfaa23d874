/*
 * Requires Boat_trigger_2 and then Boat_trigger_4 in that order, and sets complete when both are
 * done and the uncrashed helicopter is in the refuel collider.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_20 : MonoBehaviour
{
    [NonSerialized]
    public static bool complete;
    [NonSerialized]
    public static bool splneno1;
    [NonSerialized]
    public static bool splneno2;
    [NonSerialized]
    public static bool hooked;

    public virtual void Awake()
    {
        complete = false;
        splneno1 = false;
        splneno2 = false;
        hooked = false;
    }

    public virtual void Update()
    {
        if (!splneno1)
        {
            if (Boat_trigger_2.inTrigger == true)
            {
                splneno1 = true;
            }
        }
        else if (!splneno2)
        {
            // Checked only after splneno1 is set, so entering Boat_trigger_4 first does not count;
            // e.g. trigger 4 then trigger 2 leaves splneno2 false until trigger 4 is entered
            // again.
            if (Boat_trigger_4.inTrigger == true)
            {
                splneno2 = true;
            }
        }

        if (splneno1 && splneno2 && Refuel_Script.inRefuelCollider && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
