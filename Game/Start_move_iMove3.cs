/*
 * Sends StartMove to this GameObject on the first Update after its own static spustit flag is set
 * elsewhere.
 */
using System;
using UnityEngine;

[Serializable]
public class Start_move_iMove3 : MonoBehaviour
{
	[NonSerialized]
	public static bool spustit;

	public virtual void Update()
	{
		if (spustit)
		{
			base.gameObject.SendMessage("StartMove");
			// The flag is static, so the first instance to run clears it for every other instance.
			spustit = false;
		}
	}
}
