using Boo.Lang.Runtime;

using UnityEngine;

using System;




using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
[Serializable]
public class crosshair : MonoBehaviour
{
	public GameObject gun_Emitter_Object;
	public GameObject targetpoint;
	public virtual void Update()
	{
	}
}
