/*
 * Sets the static friendly_fire flag, which Mission_failed reads for missions 5 and 26, from which
 * entries of the enemy array are gone. Start clears that flag and Mission_failed.missionFailed,
 * and Update stops checking once a failure has been latched.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Mission_failed_targets : MonoBehaviour
{
    public GameObject[] enemy = default;
    static public bool friendly_fire = false;





    public virtual void Start()
    {
        Mission_failed.missionFailed = false;
        friendly_fire = false;
    }

    public virtual void Update()
    {
        if (!Mission_failed.missionFailed)
        {
            // For mission 26 the flag is set only when enemy[0] to enemy[3] are all null or
            // destroyed, so the array needs at least four entries.
            if (target_waypoint.missionNr == 26)
            {
                if (enemy[0] == null)
                {
                    if (enemy[1] == null)
                    {
                        if (enemy[2] == null)
                        {
                            if (enemy[3] == null)
                            {
                                friendly_fire = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // Every other mission sets the flag when any of enemy[0] to enemy[6] has no
                // Rigidbody, or when enemy[7] or enemy[8] is gone. This branch indexes nine
                // entries, so a shorter array throws IndexOutOfRangeException.
                if (!enemy[0].rigidbody || !enemy[1].rigidbody || !enemy[2].rigidbody || !enemy[3].rigidbody ||
                    !enemy[4].rigidbody || !enemy[5].rigidbody || !enemy[6].rigidbody ||
                    enemy[7] == null || enemy[8] == null)
                {
                    friendly_fire = true;
                }
            }
        }
    }

}
