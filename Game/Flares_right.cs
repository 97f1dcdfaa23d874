/*
 * Drifts the flare up and to its own right each frame; Speed 3 moves it 2 units right and 2 up per
 * second.
 */
using UnityEngine;

[System.Serializable]
public class Flares_right : MonoBehaviour
{
	public float Speed = 0.0f;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	    transform.position = transform.position + (transform.right * 2  + transform.up * 2f) * Speed/3f * Time.deltaTime;
	}
}
