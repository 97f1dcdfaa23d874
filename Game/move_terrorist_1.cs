/*
 * On Awake it clears the die and squak flags and puts die_spin on layer 1; die_spin, both squak
 * transitions and hide play once, while other clips loop by default.
 */
using UnityEngine;

[System.Serializable]
public class move_terrorist_1 : MonoBehaviour {

	public bool die_played;
	public bool squak_played;
	
	public bool staying = true;

	
	void Awake () {
		die_played = false;
		squak_played = false;

		animation["die_spin"].layer = 1;
 
 		animation.wrapMode = WrapMode.Loop; 
		animation["die_spin"].wrapMode = WrapMode.Once ;
		
		animation["stand_to_squak"].wrapMode = WrapMode.Once;
		animation["squak_to_stand"].wrapMode = WrapMode.Once;
		animation["hide"].wrapMode = WrapMode.Once;
		
	}
	

}
