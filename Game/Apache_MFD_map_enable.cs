/*
 * Each frame shows the map display object only while the cockpit view flag is set.
 */
using UnityEngine;

public class Apache_MFD_map_enable : MonoBehaviour
{
    public GameObject mfd_map;

    // Update is called once per frame
    void Update()
    {
        if (Flir_script.inCockpit)
            mfd_map.active = true;
        else
            mfd_map.active = false;
    }
}
