/*
 * Holds the arcade button textures and click sound, and clears the shared flyArcade flag when the
 * object wakes.
 */
using UnityEngine;

[System.Serializable]
public class arcade_btn : MonoBehaviour
{
    public Texture2D arcade;
    public Texture2D arcade_tapped;

    [System.NonSerialized]
    public static bool flyArcade;
    public AudioSource click;

    public virtual void Awake()
    {
        flyArcade = false;
    }
}
