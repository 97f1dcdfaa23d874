/*
 * Waits three seconds after Start, then sends StartMove to every component on this GameObject.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Start_move : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(Delay());
	}

	public virtual IEnumerator Delay()
	{
		yield return new WaitForSeconds(3f);
		// SendMessage logs an error if no component here has a StartMove method.
		base.gameObject.SendMessage("StartMove");
		yield return null;
	}
}
