/*
 * Prints a console message when a collision involves the collider that Sniper_gun.hit last
 * recorded.
 */
using UnityEngine;

[System.Serializable]
public class Bullet_detect : MonoBehaviour
{

    // Use this for initialization
    public void Start()
    {
    }

public void OnCollisionEnter(Collision collision)
{
            if (collision.collider == Sniper_gun.hit.collider)
            {
                MonoBehaviour.print("YES");
            }
               
}
}
