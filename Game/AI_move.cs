/*
 * Each frame sets the rigidbody's velocity to point straight at the waypoint at a fixed speed. It
 * stops the body once it is within one unit.
 */
using UnityEngine;

public class AI_move : MonoBehaviour
{
    public Transform waypoint;
    public float speed = 2f;  // movement speed
    /// <summary>
    /// The flag is shared by all instances; once set, only Awake clears it.
    /// </summary>
    [System.NonSerialized]
    public static bool atWaypoint;

    void Awake()
    {
        atWaypoint = false;
    }

    void Update()
    {
        Vector3 targetPosition = waypoint.position;

        Vector3 direction = (targetPosition - transform.position); // move to waypoint
        Vector3 velocity = rigidbody.velocity;
        // For example, 0.8 units away gives zero velocity, and 5 units away gives speed 2 along
        // the line.
        if (direction.magnitude >= 1)
        {
            velocity = direction.normalized * speed;
        }
        else
        {
            atWaypoint = true;
            velocity = Vector3.zero;
        }

        rigidbody.velocity = velocity;
    }
}
