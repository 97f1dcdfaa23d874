/*
 * When this trigger touches an object named main_Rotor or rotor_Down, it passes damage to that
 * object's Rotor_Destruction_Script and plays the hit sound.
 */
using UnityEngine;

[System.Serializable]
public class bullet_shot : MonoBehaviour
{
    public int damage = 1;

    public virtual void OnTriggerEnter(Collider theObject)
    {
        if (theObject.gameObject.name == "main_Rotor" || theObject.gameObject.name == "rotor_Down")
        {
            theObject.gameObject.GetComponent<Rotor_Destruction_Script>().TakeDamage(damage);
            audio.Play();
        }
    }
}
