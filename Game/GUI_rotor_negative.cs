/*
 * Turns off the OnGUI layout pass on wake and does nothing more.
 */
using UnityEngine;

[System.Serializable]
public class GUI_rotor_negative : MonoBehaviour {
	
	public Texture2D downArrow;
	public AudioClip audioClick;

public void Awake ()
{
	useGUILayout = false;
}

}
