/*
 * Shows a tutorial hint texture in steps while Tutorial.tutorialOn is set and
 * waypoint_note.waypoint_note_gone is true. Delay shows the texture after 3 seconds and sets
 * map_note_show. mapNoteTurnOff then hides it 7 seconds later and sets the static map_note_gone.
 * Turning the tutorial off hides the texture at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Map_note : MonoBehaviour {
    public Texture2D map_note;
    public static bool map_note_gone;
    public bool map_note_show;
    public virtual void Awake() {
        guiTexture.enabled = false;
        map_note_show = false;
        map_note_gone = false;

    }
    // Update is called once per frame
    public virtual void Update() {

        if (Tutorial.tutorialOn) {
            if (waypoint_note.waypoint_note_gone) {
                StartCoroutine(Delay());
                if (map_note_show) {
                    StartCoroutine(mapNoteTurnOff());
                }
            }
        }
        else { guiTexture.enabled = false; }
    }
    public virtual System.Collections.IEnumerator Delay() {
        if (!map_note_show) {
            yield return new WaitForSeconds(3);
            guiTexture.enabled = true;
            guiTexture.texture = map_note;
            // map_note_show is set one frame after the texture appears, so Update starts the
            // turn-off timer only after that.
            yield return null;
            map_note_show = true;
        }
    }

    public virtual System.Collections.IEnumerator mapNoteTurnOff() {
        yield return new WaitForSeconds(7);
        guiTexture.enabled = false;
        yield return null;
        map_note_gone = true;
    }
}
