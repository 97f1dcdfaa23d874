/*
 * Tracks mission progress in two static flags that other scripts read. splneno latches once
 * enemies 0–4 have no Rigidbody and enemies 5–6 are destroyed. complete needs the refuel flag,
 * trigger_landing.splneno and an intact helicopter.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_6 : MonoBehaviour
{
    [NonSerialized]
    public static bool complete;
    public GameObject[] enemy;
    [NonSerialized]
    public static bool splneno;

    /// <summary>
    /// Reset here because static values persist between scene loads.
    /// </summary>
    public virtual void Awake()
    {
        complete = false;
        splneno = false;
    }

    public virtual void Update()
    {
        if (!splneno)
        {
            if (enemy[0].rigidbody == null && enemy[1].rigidbody == null && enemy[2].rigidbody == null && enemy[3].rigidbody == null && enemy[4].rigidbody == null && enemy[5] == null && enemy[6] == null)
            {
                splneno = true;
            }
            else
            {
                splneno = false;
            }
        }

        if (Refuel_Script.inRefuelCollider && trigger_landing.splneno && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
