/*
 * Loading screen: Start begins an asynchronous load of the scene named in Menu_controls.temp_load,
 * and OnGUI draws that load's progress each frame as a percentage near the bottom centre.
 */
using System;
using UnityEngine;

[Serializable]
public class temp_scene : MonoBehaviour
{
    public String scene;
    public AsyncOperation async; //promena pro async load
    public GUISkin GUIskin;
    public int counter;
    public AsyncOperation loadOp;

    public virtual void Start ()
    {
        scene = Menu_controls.temp_load;

        loadOp = Application.LoadLevelAsync (scene);
    }

    public virtual void OnGUI ()
    {
        GUI.skin = GUIskin;
        // progress runs from 0 to 1, so 0.456 becomes 46 and is shown as "46 %".
        float percent = Mathf.Round (loadOp.progress * 100);
        counter++;
        GUI.Label (new Rect (Screen.width / 2, (Screen.height) / 1.1f, 256, 256), Mathf.Round (percent) + " %");
    }
}
