/*
 * Declares shared chopper-selection state, a click clip and a slide-menu reference; Awake and
 * Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class chopper_select : MonoBehaviour
{
    [System.NonSerialized]
    public static bool show;

    public AudioClip click;
    [System.NonSerialized]
    public static int chopper;
    public GameObject SlideMenu;

    public virtual void Awake()
    {
    }

    public virtual void Update()
    {
    }
}
