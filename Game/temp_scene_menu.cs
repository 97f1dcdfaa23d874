/*
 * Loads the next scene in the background and waits until it is done. Awake picks the scene: the
 * "_LO" variants when Resolution_script.lowRes is set or the screen is under 1000 px wide, and the
 * main menu or missions scene by the "freeflight" preference. Awake runs before Start, so scene is
 * set before the load begins.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class temp_scene_menu : MonoBehaviour {
	
	public String scene;
	public AsyncOperation async; //promena pro async load
	public int counter;
    public string loadString;
	
	public virtual IEnumerator Start() {
		yield return StartCoroutine(LoadLevelWithProgress(scene)); 
	} 
	
	public virtual IEnumerator LoadLevelWithProgress(string scene) { 
		// This local variable shadows the async field, so the field stays unassigned.
		AsyncOperation async = Application.LoadLevelAsync (scene); 
		while (!async.isDone) 
			yield return null; // yields a coroutine 
	}

    public virtual void Awake()
    {
        // Example: an 800 px wide screen with freeflight 1 loads Main_menu_LO.
        if (Resolution_script.lowRes || Screen.width < 1000) {
            if (PlayerPrefs.GetInt("freeflight") == 1)
            scene = "Main_menu_LO";
                    else
            scene = "missions_LO";
        }
        else {
            if (PlayerPrefs.GetInt("freeflight") == 1)
            scene = "Main_menu";
                else
            scene = "missions";
        }
    }
}
