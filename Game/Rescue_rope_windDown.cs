using UnityEngine;

[System.Serializable]
public class Rescue_rope_windDown : MonoBehaviour
{	
	public GameObject[] chains;
	// Use this for initialization
	public virtual void  Start (){
}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		if(Rescue_trigger.rescuing){
			transform.Translate(-Vector3.up * Time.deltaTime * 10);
		}
	}
} 
