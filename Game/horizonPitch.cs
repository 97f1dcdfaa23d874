/*
 * Scrolls this object's material texture vertically each frame to follow the player helicopter's
 * pitch, so the texture moves like a ladder.
 */
using UnityEngine;

[System.Serializable]
public class horizonPitch : MonoBehaviour
{
	public GameObject player;
	private Transform thisTransform;
	public Rigidbody thisRigidbody;
	public float pitch = 0;
	public float tilt = 0;
	
	public void Awake ()
		{
		player = GameObject.Find("player_Helicopter");
		thisTransform = transform;
		}
	
	public void Update ()
		{
		var velocity  = thisRigidbody.velocity;
		if (player.transform.eulerAngles.x >= 180)
			{
			pitch = -200 - (player.transform.eulerAngles.x) + 360;
			}
		else
			{
			pitch = -200 - (player.transform.eulerAngles.x);
			}
		tilt = player.transform.eulerAngles.z;
		// The offset is pitch times 0.005: x=0 gives pitch -200 and offset -1.0, x=10 gives -210
		// and -1.05, and x=350 gives -190 and -0.95.
		renderer.material.mainTextureOffset = new Vector2(0, pitch * 0.005f);
		}
}
