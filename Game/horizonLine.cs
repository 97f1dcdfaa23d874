/*
 * Every frame sets this object's z rotation to the negative of the player helicopter's roll, so
 * the horizon line turns against the aircraft. It also records pitch and tilt with the same
 * mapping as guihorizon.
 */
using UnityEngine;

[System.Serializable]
public class horizonLine : MonoBehaviour
{
	public GameObject player;
	public int pitch = 0;
	public float tilt = 0.0f;
	
	public void Awake ()
		{
		player = GameObject.Find("player_Helicopter");
		}
	
	public void Update ()
		{
		if (player.transform.eulerAngles.x >= 180)
			{
			pitch = (int)((-210) - (player.transform.eulerAngles.x) + 360);
			}
		else
			{
			pitch = (int)((-210) - (player.transform.eulerAngles.x));
			}
		tilt = player.transform.eulerAngles.z;
		float tiltLine = ((-1) * (player.transform.eulerAngles.z));
		var thisVector1 = transform.eulerAngles;
		thisVector1.z = tiltLine;
		transform.eulerAngles = thisVector1;
		}
}
