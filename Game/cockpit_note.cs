/*
 * Continues the tutorial chain after Map_note.map_note_gone is set: the ali texture appears 3 s
 * later and is hidden 7 s after it shows, and cockpit_note_gone is then set for later steps.
 * Leaving the tutorial hides it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cockpit_note : MonoBehaviour
{
    public Texture2D ali;

    public bool cockpit_note_show;

    [System.NonSerialized]
    public static bool cockpit_note_gone;

    public virtual void Awake()
    {
        guiTexture.enabled = false;
        cockpit_note_show = false;
        cockpit_note_gone = false;
    }

    public virtual void Update()
    {
        if(Tutorial.tutorialOn == true)
        {
            if(Map_note.map_note_gone == true)
            {
                // Launched every frame while the map note is gone; copies started before
                // cockpit_note_show flips each wait 3 s and show the note.
                StartCoroutine_Auto(Delay());
                
                if(cockpit_note_show == true)    
                {
                    // Also relaunched every frame once shown, so the earliest copy hides the note
                    // 7 s after it appeared.
                    StartCoroutine_Auto(cockpitNoteTurnOff());                 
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
        if(!cockpit_note_show)
        {
            yield return new WaitForSeconds(3);
            guiTexture.enabled = true;
            guiTexture.texture = ali;
            yield return null;
            cockpit_note_show = true;
        }
    }

    public virtual IEnumerator cockpitNoteTurnOff()
    {
        yield return new WaitForSeconds(7);     
        guiTexture.enabled = false;
        yield return null;
        cockpit_note_gone = true;
    }
}
