/*
 * Each frame deactivates packa while Pause_script.pauseValue is set, otherwise reactivates it.
 */
using UnityEngine;

using System;




[Serializable]
public class disable_renderer : MonoBehaviour
{
	public GameObject packa;
	public virtual void Update()
	{
		if (Pause_script.pauseValue)
		{
			packa.active = false;
		}
		else
		{
			packa.active = true;
		}
	}
}
