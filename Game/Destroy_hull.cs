/*
 * Destroys its own game object on the first frame the static crashedHelicopter flag is true.
 */
using UnityEngine;

public class Destroy_hull : MonoBehaviour {

	void Start(){
		
	}
	
	
	void  Update (){
		if(helicopter_script.crashedHelicopter == true)Destroy(gameObject);
		
	}
	
	
	
}
