/*
 * Destroys its object timeOut seconds after Awake, first detaching the children if asked so they
 * survive, and clears Create_missile.justFired on the way.
 */
using UnityEngine;

[System.Serializable]
public class Destructor : MonoBehaviour
{
	
	public float timeOut = 1.0f;
	public bool detachChildren = false;

	public virtual void Awake()
	{
		Invoke ("DestroyNow", timeOut);
	}

	public virtual void DestroyNow()
	{
		if (detachChildren) 
			transform.DetachChildren();
		
		Create_missile.justFired = false;
		
		DestroyObject(gameObject);
	}
}
