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
		bool shouldBeDestroyed = true;
		 
		if (helicopter_script.podVodou == shouldBeDestroyed) {
			Destroy (gameObject);
		}
	}
}
