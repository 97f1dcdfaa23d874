using System;
using UnityEngine;

[Serializable]
public class ladder_rotation : MonoBehaviour
{
	public GameObject player;

	public bool night;

	public virtual void Awake()
	{
		helicopter_script.crashedHelicopter = false;
		renderer.enabled = true;
	}

	public virtual void Update()
	{
		if (Flir_script.inCockpit)
		{
			float f;
			f = -player.transform.eulerAngles.z;
			Vector3 vector;
			vector = transform.eulerAngles;
			vector.z = f;
			transform.eulerAngles = vector;
		}
	}
}
