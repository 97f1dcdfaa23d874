/*
 * Every frame copies the player helicopter's roll straight onto this object's z rotation, so it
 * turns with the aircraft rather than against it. It keeps the same pitch and tilt fields.
 */
using UnityEngine;

[System.Serializable]
public class horizonLine_inverted : MonoBehaviour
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
		float tiltLine = ((player.transform.eulerAngles.z));
		var thisVector1 = transform.eulerAngles;
		thisVector1.z = tiltLine;
		transform.eulerAngles = thisVector1;
		}
}
