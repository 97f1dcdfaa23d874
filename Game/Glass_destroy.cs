using UnityEngine;

/*
 * 
 * Skript pro destrukci sklenky kabiny pri naraze s vodní hladinou
 * 
*/

[System.Serializable]
public class Glass_destroy : MonoBehaviour
{
	public void Awake () 
	{
	    
	}

	public void Update ()
	{
		 
		if (helicopter_script.podVodou) {
			Destroy (gameObject);
		}
	}
}
