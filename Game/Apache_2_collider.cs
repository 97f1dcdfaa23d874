/*
 * Holds a static hit flag true for 0.3 seconds when a rocket, matched by object name, enters the
 * trigger.
 */
using UnityEngine;
using System.Collections;

public class Apache_2_collider : MonoBehaviour
{
    [System.NonSerialized]
    public static bool ApacheHit;


    // Use this for initialization
    void Awake()
    {
        ApacheHit = false;
    }

    /// <summary>
    /// Returning IEnumerator makes Unity run this as a coroutine, so the flag clears after the
    /// wait.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        if ((other.gameObject.name == "rocket") || (other.gameObject.name == "rocket(Clone)") || (other.gameObject.name == "rocket better aim short") || (other.gameObject.name == "rocket better aim short(Clone)"))
        {
            ApacheHit = true;
            yield return new WaitForSeconds(0.3f);
            ApacheHit = false;
            yield return null;
        }
    }

}
