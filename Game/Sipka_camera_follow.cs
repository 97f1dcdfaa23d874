using System;
using UnityEngine;

[Serializable]
public class Sipka_camera_follow : MonoBehaviour
{
	public Transform Target;

	public virtual void LateUpdate()
	{
		// Follows the target's x and z each frame and keeps this object's own height.
		base.transform.position = new Vector3(Target.position.x, base.transform.position.y, Target.position.z);
	}
}
