/*
 * Every frame, this copies the helicopter's zHeli and xHeli into the raw z and x quaternion
 * components of this object's rotation and leaves y and w as they were.
 */
using UnityEngine;

[System.Serializable]
public class NoRotation : MonoBehaviour
{
	public void Update()
	{
		float curZ = helicopter_script.zHeli;
		Quaternion rot = transform.rotation;
		rot.z = curZ;
		transform.rotation = rot;
		float curX = helicopter_script.xHeli;
		rot = transform.rotation;
		rot.x = curX;
		transform.rotation = rot;
	}
}
