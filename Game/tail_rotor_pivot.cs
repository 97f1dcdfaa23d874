/*
 * Each frame turns the object to face targetPos and shares that offset through the static
 * relativePos.
 */
using System;
using UnityEngine;

[Serializable]
public class tail_rotor_pivot : MonoBehaviour {
	public Transform targetPos;
	public static Vector3 relativePos;
	
	public virtual void Update () {
		relativePos = targetPos.position - transform.position;
		transform.rotation = Quaternion.LookRotation(relativePos);
	}
	
}
