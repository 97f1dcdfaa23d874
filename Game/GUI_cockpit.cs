/*
 * Update tests Flir_script.inCockpit every frame but takes no action either way.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_cockpit : MonoBehaviour
{
    public virtual void Awake()
    {
    }
    public virtual void Update ()
    {
        if (Flir_script.inCockpit)
        {
        }
    }
}
