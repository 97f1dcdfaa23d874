/*
 * While shooting, the object turns 90 degrees a frame; afterwards the step slows from 49 down to 0
 * degrees a frame.
 */
using UnityEngine;

[System.Serializable]
public class Gun_rotation : MonoBehaviour
{
	public GameObject gunCam;
		
	public int i;
	
	public void Update ()
	{
		    		
		if (GUI_gun_UH60.shooting) {		
			transform.Rotate (0, 0, 90);
			i = 50;
		} else if (i > 0) {
			i--;
			transform.Rotate (0, 0, i);
		}
	}

}
