/*
 * On wake, stops the rotor by zeroing helicopter_script.rotor_Velocity and turns on simLevel,
 * which GUI_return reads.
 */
using UnityEngine;

[System.Serializable]
public class GUI_rotor : MonoBehaviour {
	
	public Texture2D upArrow;
	public AudioClip audioClick;
	
	[System.NonSerialized]
	public static bool simLevel;

public void Awake ()
{
	useGUILayout = false;
	
	helicopter_script.rotor_Velocity = 0;
	
	simLevel = true;

}


}
