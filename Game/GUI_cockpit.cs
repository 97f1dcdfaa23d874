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
        bool yesDoIt = true;
        if (Flir_script.inCockpit == yesDoIt)
        {
        }
    }
}
