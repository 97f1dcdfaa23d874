using System;
using UnityEngine;

[Serializable]
public class tail_rot_angle : MonoBehaviour {
	
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		int z = 10;
		Quaternion temp = transform.rotation;
		temp.z = z;
		transform.rotation = temp;
	}

}
