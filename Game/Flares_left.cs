/*
 * Drifts the flare up and to its own left each frame; Speed 7 moves it 4 units left and 5 up per
 * second.
 */
using UnityEngine;

[System.Serializable]
public class Flares_left : MonoBehaviour
{
	public float Speed = 0.0f;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
	    transform.position = transform.position + (-transform.right * 2  + transform.up * 2.5f) * Speed/3.5f * Time.deltaTime;
	}
}
