using Boo.Lang.Runtime;

using UnityEngine;

using System;




using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
[Serializable]
public class disable_renderer : MonoBehaviour
{
	public GameObject packa;
	public virtual void Update()
	{
		bool flag = true;
		if (RuntimeServices.EqualityOperator(Pause_script.pauseValue, flag))
		{
			packa.active = false;
		}
		else
		{
			packa.active = true;
		}
	}
}
