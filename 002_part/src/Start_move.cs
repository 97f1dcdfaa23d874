using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Start_move : MonoBehaviour
{
	public override void Start()
	{
		StartCoroutine(Delay());
	}

	public override IEnumerator Delay()
	{
		yield return new WaitForSeconds(3f);
		base.gameObject.SendMessage("StartMove");
		yield return null;
	}

	public override void Main()
	{
	}
}
