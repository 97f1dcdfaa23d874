/*
 * Plays radio chatter on a fixed schedule: clip2 after clip1's length plus 180 s, then clip1 after
 * clip2's length plus a further 360 s, and then stops. The sound is muted in the third-person
 * view.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class chatter_1 : MonoBehaviour
{
    [System.NonSerialized]
    public static bool play_audio2;
    public AudioClip clip1;
    public AudioClip clip2;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(clip1.length + 180);
        audio.clip = clip2;
        audio.Play();
        yield return null;

        yield return new WaitForSeconds(clip2.length + 360);
        audio.clip = clip1;
        audio.Play();
        yield return null;          
    }

    public virtual void Update()
    {
        if(Flir_script.inThird == true) audio.volume = 0;
        else audio.volume = 0.252f;
    }

}
