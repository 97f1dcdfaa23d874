using System;
using UnityEngine;

[Serializable]
public class lod_vip : MonoBehaviour
{
	public GameObject[] enemy;

	[NonSerialized]
	public static bool splneno;

	public virtual void Start()
	{
		splneno = false;
	}

	public virtual void Update()
	{
		if (!splneno)
		{
			if (!(bool)(UnityEngine.Object)enemy[0].rigidbody && !(bool)(UnityEngine.Object)enemy[1].rigidbody && !(bool)(UnityEngine.Object)enemy[2].rigidbody && !(bool)(UnityEngine.Object)enemy[3].rigidbody)
			{
				splneno = true;
			}
			else
			{
				splneno = false;
			}
		}
	}
}
