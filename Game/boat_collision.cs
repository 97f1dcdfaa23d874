/*
 * Releases a towed boat on collision by destroying its hinge, rigidbody and ropes and unparenting
 * it. Until Boat_trigger_2.splneno is set, only impacts faster than 15 release it and mark
 * boat_lost. After that, any moving contact releases it and sets Boat_trigger_2.inTrigger instead.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class boat_collision : MonoBehaviour
{
    [System.NonSerialized]
    public static bool boat_lost;
    public GameObject ropes;

    public virtual void Start() { boat_lost = false; }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (!Boat_trigger_2.splneno)
        {
            // A relative speed of exactly 15 does not count.
            if (!(collision.relativeVelocity.magnitude <= 15))
            {
                boat_lost = true;

                Destroy(hingeJoint);
                Destroy(rigidbody);
                Destroy(ropes);
                gameObject.transform.parent = null;
            }
        }
        else
        {
            if (!(collision.relativeVelocity.magnitude <= 0))
            {
                Boat_trigger_2.inTrigger = true;

                Destroy(hingeJoint);
                Destroy(rigidbody);
                Destroy(ropes);
                gameObject.transform.parent = null;
            }
        }
    }

    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(0.1f);
        Destroy(gameObject);
    }
}
