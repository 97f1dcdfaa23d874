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
			base.transform.position = new Vector3(Target.position.x, base.transform.position.y, Target.position.z);
			int z = 0;
			Quaternion rotation = base.transform.rotation;
			float x = z;
			rotation.x = x;
			base.transform.rotation = rotation;
			float y3 = Target.eulerAngles.y;
			Vector3 eulerAngles = base.transform.eulerAngles;
			float y4 = y3;
			eulerAngles.y = y4;
			base.transform.eulerAngles = eulerAngles;
			int z2 = 0;
			Quaternion rotation2 = base.transform.rotation;
			float z3 = z2;
			rotation2.z = z3;
			base.transform.rotation = rotation2;
		}
	}
}
