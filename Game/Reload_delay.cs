/*
 * Schedules a DestroyNow call on itself timeOut seconds after Awake, one second by default.
 */
using UnityEngine;

[System.Serializable]
public class Reload_delay : MonoBehaviour
{
	public float timeOut = 1;
	public bool detachChildren = false;
	
	public virtual void  Awake (){
		Invoke("DestroyNow", timeOut);
	}

	public virtual void  DestroyNow (){
	}
}
