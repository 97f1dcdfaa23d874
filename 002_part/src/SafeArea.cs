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

		}

	}

	public virtual void OnTriggerExit (Collider other){
		
		if(other.gameObject.name == "Collider") {
			
			inSafeArea = false;
			
		}
		
	}
}
