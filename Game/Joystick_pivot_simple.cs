/*
 * Rotates this transform like a mouse look, but driven by helicopter_script.accelerator, keeping
 * accumulated yaw and pitch in static fields that all instances share. The angles start from the
 * helicopter values in Awake and are clamped to the configured limits.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Mouse Look")]
public class Joystick_pivot_simple : MonoBehaviour
{
	public RotationAxes axes = RotationAxes.MouseXAndY;
	
	public float sensitivityX = 15;
	public float sensitivityY = 15;
	
	public float minimumX = -90;
	public float maximumX = 90;
	
	public float minimumY = -90;
	public float maximumY = 90;
	
	public static  float rotationX = 0F;
	public static  float rotationY = 0F;

	Quaternion originalRotation;

	public  Vector3 myCamPos;
	
	public  Vector3 restPosition = new Vector3(0,
	                                            0,
	                                            -1);
	
	
	/// <summary>
	/// Field initializers read the static angles when the object is built, which is before Awake
	/// copies the helicopter values.
	/// </summary>
	public  Quaternion xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
	public  Quaternion yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);
	
	public  Quaternion flir_rotation;
	public  Transform player;
	
	public  Quaternion tempPosition;
	
	
	public  virtual  void  Awake (){
		// Overrides the X limits from the inspector with ±90.
		minimumX = -90;
		maximumX = 90;
		rotationX = helicopter_script.xHeli;
		rotationY = helicopter_script.zHeli;
	}

	public  virtual  void  Update (){
		
		// Applies last frame's angles on top of the start rotation. While paused this is the only
		// assignment, so the view holds still.
		transform.localRotation = originalRotation * xQuaternion * yQuaternion;
		
		var accel = Input.acceleration;
		//----If pause 
		if(Pause_script.pauseValue == false)
		{
			if (axes == RotationAxes.MouseXAndY)
			{
				// Subtracting the negated value adds it: accelerator.x 1.5 with sensitivityX 15
				// adds 0.1° each frame.
				rotationX -= -helicopter_script.accelerator.x / sensitivityX;
				rotationY -= helicopter_script.accelerator.y / sensitivityY;

				rotationX = ClampAngle (rotationX, minimumX, maximumX);
				rotationY = ClampAngle (rotationY, minimumY, maximumY);
				
				xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
				yQuaternion = Quaternion.AngleAxis (rotationY, Vector3.left);
				
				// This assignment drops originalRotation, unlike the one at the top of Update.
				transform.localRotation = xQuaternion * yQuaternion;
			}
		}
	}
	
	public  virtual  void  Start (){
		myCamPos = transform.position;
		originalRotation = transform.localRotation;
	}
	
	/// <summary>
	/// Wraps once by 360 before clamping: 400 becomes 40, which stays inside ±90; -370 becomes -10.
	/// </summary>
	public static  float ClampAngle (float angle ,float min ,float max ){
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}

	
	
	/// <summary>
	/// Restores the start position and zeroes both angles; the quaternions follow on the next
	/// unpaused frame.
	/// </summary>
	public virtual  void  Calibrate (){
		transform.position = myCamPos;
		rotationX = 0;
		rotationY = 0;
	}
	
}
