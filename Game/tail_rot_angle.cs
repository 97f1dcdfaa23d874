using System;
using UnityEngine;

[Serializable]
public class tail_rot_angle : MonoBehaviour {
	
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		int z = 10;
		Vector3 temp = transform.eulerAngles;
		temp.z = z;
		transform.eulerAngles = temp;
	}

}
