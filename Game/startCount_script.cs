/*
 * Counts app launches: Awake reads the saved startCount into the static started and stores started
 * plus one.
 */
using System;
using UnityEngine;

[Serializable]
public class startCount_script : MonoBehaviour {
	public static int started;
	public int counter;
	
	public virtual void Awake () {
		//total plays
		started = PlayerPrefs.GetInt("startCount");
		
		counter = 1;
		
	  	PlayerPrefs.SetInt("startCount", started + counter);
			
		} 

}
