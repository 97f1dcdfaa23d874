/*
 * Spins its object 0.5 degrees about Y per frame, so the speed follows the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Rotate_object : MonoBehaviour {

	public virtual void Update (){
		
		transform.Rotate (0, 0.5f, 0);
		
	}
}
