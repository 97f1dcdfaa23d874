/*
 * Holds gun emitter and target point references; its Update does nothing.
 */
using UnityEngine;

using System;




[Serializable]
public class crosshair : MonoBehaviour
{
	public GameObject gun_Emitter_Object;
	public GameObject targetpoint;
	public virtual void Update()
	{
	}
}
