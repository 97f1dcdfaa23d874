/*
 * Sets splneno once the first four enemy objects all lack a rigidbody, and after that stops
 * checking, so it stays true; the array needs at least four entries.
 */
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
			if (!enemy[0].rigidbody && !enemy[1].rigidbody && !enemy[2].rigidbody && !enemy[3].rigidbody)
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
