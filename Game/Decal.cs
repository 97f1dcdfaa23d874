/*
 * Gives each decal a random yaw when it is created. Each frame it hides the decal while DTV mode
 * is on and shows it otherwise, easing the material colour toward a faint black.
 */
using UnityEngine;

public class Decal : MonoBehaviour {
	
	void  Awake (){
		// Random.Range with int arguments excludes the upper bound, so the yaw is a whole degree
		// from 0 to 359.
		int rotY = Random.Range(0, 360);
		var newRot = transform.eulerAngles;
		newRot.y = rotY;
		transform.eulerAngles = newRot;
		
		
	}
	
	
	void  Update (){
		if(DTV_script.dtvOn == true){
			renderer.enabled = false;
			renderer.material.color = Color.Lerp (renderer.material.color, new Color ( 0 , 0 , 0 , 0.1f ) ,  0.2f * Time.deltaTime);
		}else{
			renderer.enabled = true;
			renderer.material.color = Color.Lerp (renderer.material.color, new Color ( 0 , 0 , 0 , 0.1f ) , 0.2f * Time.deltaTime);
		}
		
	}
	
	
	
}
