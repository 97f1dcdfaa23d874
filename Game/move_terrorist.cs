/*
 * Orders the walk, die_spin and staying animation layers from lowest to highest priority, and sets
 * looping as the default, with die_spin playing once.
 */
using UnityEngine;

[System.Serializable]
public class move_terrorist : MonoBehaviour {

	public bool die_played;
	
	void Awake () {
		die_played = false;
		
		animation["walk"].layer = 0;
		animation["die_spin"].layer = 1;
		animation["staying"].layer = 2;
 
 		animation.wrapMode = WrapMode.Loop; 
		animation["die_spin"].wrapMode = WrapMode.Once ;
	}
	
	void Update () {
	
	}
}
