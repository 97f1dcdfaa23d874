/*
 * Shows a calibration note while the tutorial is on and the game is not paused, and hides it seven
 * seconds after it first appears. Delay then sets the static calibrateNoteCancel, which only Awake
 * clears.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class GUI_calibrate_note : MonoBehaviour
{
    public Texture2D calibrateNote;
    [System.NonSerialized] public static bool calibrateNoteCancel;
    
    public virtual void Awake()
    {
        useGUILayout = false;
        calibrateNoteCancel = false;

        if(!GUI_pause_note.guiPauseNotePaused && !Pause_script.pauseValue)
        {
            guiTexture.enabled = true;
            guiTexture.texture = calibrateNote;
            StartCoroutine( Delay());   
        }
    }

    public virtual void Update ()
    {
        if(Tutorial.tutorialOn)
        {
            if (!GUI_pause_note.guiPauseNotePaused && !Pause_script.pauseValue)
            {
                guiTexture.enabled = true;
                guiTexture.texture = calibrateNote;
                StartCoroutine( Delay());
            }
        }
        else {guiTexture.enabled = false;}
    
        // This check comes after the tutorial branch, so once Delay has set the flag, the note
        // stays hidden even on frames where that branch enables it.
        if (calibrateNoteCancel)
        {guiTexture.enabled = false;}
    }

    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(7.0f);
        guiTexture.enabled = false;
        calibrateNoteCancel = true;
        yield return null;
    }

}
