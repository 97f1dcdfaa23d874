/*
 * Decides when the mission is done. Each frame, until splneno latches true, it checks that all 15
 * enemy slots are cleared and then stops the war audio. Separately, complete is raised once the
 * refuel flag, trigger_landing_vip.splneno and an intact helicopter all hold, without consulting
 * splneno.
 */
using System;
using UnityEngine;

[Serializable]
public class Complete_mission_5 : MonoBehaviour
{
    [NonSerialized]
    public static bool complete;
    public GameObject[] enemy;
    [NonSerialized]
    public static bool splneno;
    public AudioSource war_audio;

    /// <summary>
    /// Static values outlive scene reloads, so both flags are cleared here before any Update reads
    /// them.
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
            // Slots 0–7 count as cleared when they have no Rigidbody, and slots 8–14 when the
            // object itself compares equal to null, as Unity makes destroyed objects do.
            if (enemy[0].rigidbody == null && enemy[1].rigidbody == null && enemy[2].rigidbody == null && enemy[3].rigidbody == null && enemy[4].rigidbody == null && (enemy[5].rigidbody == null && (enemy[6].rigidbody == null && (enemy[7].rigidbody == null && (enemy[8] == null && (enemy[9] == null && (enemy[10] == null && (enemy[11] == null && (enemy[12] == null && (enemy[13] == null && enemy[14] == null))))))))))
            {
                splneno = true;
                war_audio.Stop();
            }
            else
            {
                splneno = false;
            }
        }

        if (Refuel_Script.inRefuelCollider && trigger_landing_vip.splneno && !helicopter_script.crashedHelicopter)
        {
            complete = true;
        }
    }
}
