/*
 * Every frame forces the object's z Euler angle to 10 degrees and keeps x and y.
 */
using System;
using UnityEngine;

[Serializable]
public class tail_rot_angle : MonoBehaviour {
	
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		Vector3 temp = transform.eulerAngles;
		temp.z = 10;
		transform.eulerAngles = temp;
	}

}
