/*
 * Holds the chosen vehicle and location in static fields that any script can read, and copies both
 * from PlayerPrefs on every frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Mission1 : MonoBehaviour
{
    public Texture2D guiMission1;
    public Texture2D guiTapped;
    static public int mission;
    static public int airshow;
    public AudioClip click;
    static public string vehicle;
    static public string location;





    public virtual void Awake()
    {
        // These defaults hold only until the first Update, which replaces vehicle with whatever is
        // stored under the vehicle key.
        vehicle = "cobra";
        mission = 0;
        useGUILayout = false;
        PlayerPrefs.GetString("vehicle");
        PlayerPrefs.GetString("location");
    }

    public virtual void Update()
    {
        vehicle = PlayerPrefs.GetString("vehicle");
        location = PlayerPrefs.GetString("location");
    }

}
