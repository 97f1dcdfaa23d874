/*
 * Tilts this pivot to follow helicopter_script.accelerator. For example, accelerator.x 0.5 with
 * senZ 20 targets a z angle of -10°. Each axis moves the fraction smoothTime of the way there per
 * frame, and LerpAngle handles the wrap at 360°.
 */
using UnityEngine;

[System.Serializable]
public class Joystick_pivot : MonoBehaviour
{
	
	public float senZ = 20.0f;
	public float senX = 15.0f;
	
	public float valZ;
	public float valX;
	
	
	public float smoothTime = 0.1f;

	float rychlost;

	public  virtual  void  Start (){
	}
	

	
	public  virtual  void  Update (){
		
		valZ = -helicopter_script.accelerator.x * senZ;
		valX = helicopter_script.accelerator.y * senX;
		
		var z = Mathf.LerpAngle(transform.eulerAngles.z, valZ, smoothTime);
		var angles = transform.eulerAngles;
		angles.z = z;
		transform.eulerAngles = angles;
		
		var x = Mathf.LerpAngle(transform.eulerAngles.x, valX, smoothTime);
		angles = transform.eulerAngles;
		angles.x = x;
		transform.eulerAngles = angles;
	}
	
}
