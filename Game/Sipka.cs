/*
 * Keeps this marker above its Target on the ground plane and turns it with the target's heading.
 * It is drawn only when the third-person view and the map are both active, and it stops following
 * while the FLIR view is on.
 */
using System;
using UnityEngine;

[Serializable]
public class Sipka : MonoBehaviour
{
	public Transform Target;

	public virtual void Update()
	{
		if (Flir_script.inThird && Map_script.showMap)
		{
			base.renderer.enabled = true;
		}
		else
		{
			base.renderer.enabled = false;
		}
		if (!Flir_script.inFlir)
		{
			// Only x and z follow the target; the marker keeps its own height.
			base.transform.position = new Vector3(Target.position.x, base.transform.position.y, Target.position.z);
			Quaternion rotation = base.transform.rotation;
			// This writes the raw quaternion x component, not an angle.
			rotation.x = 0;
			base.transform.rotation = rotation;
			Vector3 eulerAngles = base.transform.eulerAngles;
			// This copies the target's heading in degrees into the marker's own yaw.
			eulerAngles.y = Target.eulerAngles.y;
			base.transform.eulerAngles = eulerAngles;
			rotation = base.transform.rotation;
			rotation.z = 0;
			base.transform.rotation = rotation;
		}
	}
}
