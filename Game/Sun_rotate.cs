using System;
using UnityEngine;

[Serializable]
public class Sun_rotate : MonoBehaviour
{
	public GameObject player_helicopter;

	public virtual void Start()
	{
		player_helicopter = GameObject.Find("player_Helicopter");
	}

	public virtual void Update()
	{
		float value = -player_helicopter.transform.rotation.y;
		Quaternion rotation = base.transform.rotation;
		float y = value;
		rotation.y = y;
		base.transform.rotation = rotation;
	}
}
