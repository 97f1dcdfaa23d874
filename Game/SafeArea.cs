/*
 * Mirrors whether the object named Collider is inside this trigger into the static inSafeArea flag
 * and into GUI_return.wrongPosition. Each exit restarts GUI_return's Delay coroutine.
 */
using UnityEngine;

[System.Serializable]
public class SafeArea : MonoBehaviour {

	public static bool inSafeArea;
	

	public virtual void Awake (){

		inSafeArea = false;
		
	}

	public virtual void OnTriggerStay (Collider other){

		if(other.gameObject.name == "Collider") {

			inSafeArea = true;
			GUI_return.wrongPosition = false;

		}

	}

	public virtual void OnTriggerExit (Collider other){
		
		if(other.gameObject.name == "Collider") {
			
			inSafeArea = false;
			GUI_return.wrongPosition = true;
			GUI_return notice = (GUI_return)FindObjectOfType(typeof(GUI_return));
			// Stopping by name before starting again keeps a single Delay run going, since a
			// string StopCoroutine stops only coroutines started by that string.
			notice.StopCoroutine("Delay");
			notice.StartCoroutine("Delay");
			
		}
		
	}
}
