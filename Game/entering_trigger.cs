using Boo.Lang.Runtime;

using UnityEngine;

using System;




using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
[Serializable]
public class entering_trigger : MonoBehaviour
{
	[NonSerialized]
	public static bool show_note;
	public virtual void Start()
	{
		show_note = false;
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (RuntimeServices.EqualityOperator(other.gameObject.name, "Collider"))
		{
			show_note = true;
		}
	}
}
