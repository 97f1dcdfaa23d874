/*
 * Runs one step of a tutorial chain: once views_note.views_note_gone is set, it shows the
 * accel_note texture after 1.5 s, hides it 5 s after it appears, then sets accel_note_gone for the
 * next step. Outside the tutorial the texture stays hidden.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class accelerometer_note : MonoBehaviour
{
    public Texture2D accel_note;
    public bool accel_note_show;

    [System.NonSerialized]
    public static bool accel_note_gone;

    public virtual void Awake()
    {
        guiTexture.enabled = false;
        accel_note_gone = false;
        accel_note_show = false;
    }

    public virtual void Update()
    {
        if(Tutorial.tutorialOn == true)
        {
            if(views_note.views_note_gone == true)
            {
                // Started every frame; each copy launched before accel_note_show turns true waits
                // and shows the note, so several may run at once.
                StartCoroutine_Auto(Delay());
                
                if(accel_note_show == true)    
                {
                    StartCoroutine_Auto(TurnAccelNoteOff());                 
                }
            }
        }
        else
        {
            guiTexture.enabled = false;
        }
    }

    public virtual IEnumerator Delay()
    {
        if(!accel_note_show)
        {
            yield return new WaitForSeconds(1.5f);
            guiTexture.enabled = true;
            guiTexture.texture = accel_note;
            yield return null;
            accel_note_show = true;
        }
    }

    public virtual IEnumerator TurnAccelNoteOff()
    {
        yield return new WaitForSeconds(5);     
        guiTexture.enabled = false;
        yield return null;
        accel_note_gone = true;
    }
}
