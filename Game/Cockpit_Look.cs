/*
 * Turns the camera with touch drags in cockpit or FLIR view. It keeps local offsets x and y and
 * the static rotationX and rotationY, which other scripts can read. Touches in the left, right or
 * bottom fifth of the screen are ignored and clear moving. A double tap in the central area sets
 * vycentrovat, and on the next frame the offsets reset and the rotation captured in Start is
 * restored. The static calibrateFlir flag makes Calibrate run once, which resets the position and
 * the static rotations.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Mouse Look")]
public class Cockpit_Look : MonoBehaviour
{
	public RotationAxes axes = RotationAxes.MouseXAndY;

	public float sensitivityX = 55f;

	public float sensitivityY = 55f;

	private float default_sensX;

	private float default_sensY;

	public float minimumX = -360f;

	public float maximumX = 360f;

	public float minimumY = -60f;

	public float maximumY = 60f;

	[NonSerialized]
	public static float rotationX;

	[NonSerialized]
	public static float rotationY;

	private Quaternion originalRotation;

	public float x;

	public float y;

	public float z;

	[NonSerialized]
	public static bool vycentrovat = false;

	public Vector3 myCamPos;

	public Vector3 restPosition = new Vector3(0f, 0f, -1f);

	public Quaternion calibrationRotation;

	[NonSerialized]
	public static bool calibrateFlir = false;

	[NonSerialized]
	public static bool moving;

	public float ButtonCooler = 0.5f;

	public int ButtonCount;

	public virtual void Awake()
	{
		// The starting rotations come from helicopter_script's values.
		rotationX = helicopter_script.xHeli;
		rotationY = helicopter_script.yHeli;
		// Sensitivity divides the offsets, so a 1024-wide screen (7) moves the static rotations
		// half as fast as other screens (3.5).
		if (Screen.width == 1024)
		{
			sensitivityX = 7f;
			sensitivityY = 7f;
			default_sensX = sensitivityX;
			default_sensY = sensitivityY;
		}
		else
		{
			sensitivityX = 3.5f;
			sensitivityY = 3.5f;
			default_sensX = sensitivityX;
			default_sensY = sensitivityY;
		}
	}

	public virtual void Update()
	{
		if (vycentrovat)
		{
			x = 0f;
			y = 0f;
			transform.localRotation = originalRotation;
			vycentrovat = false;
		}
		if (Flir_script.inCockpit || Flir_script.inFlir)
		{
			Vector3 accelerometer = Input.acceleration;
			if (!Pause_script.pauseValue)
			{
				if (calibrateFlir)
				{
					Calibrate();
					calibrateFlir = false;
				}
				Quaternion xQuaternion;
				Quaternion yQuaternion;
				foreach (Touch touch in Input.touches)
				{
					// The two-finger branch and the else branch do the same work, so each touch in
					// the central area adds its delta whether or not the second touch is moving.
					if (Input.touchCount > 0 && Input.touchCount < 3)
					{
						if (Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Moved)
						{
							if (touch.position.x <= Screen.width / 5f || touch.position.x >= Screen.width - Screen.width / 5f || touch.position.y <= Screen.height / 5f)
							{
								moving = false;
							}
							else
							{
								// Offsets grow by delta/10: a 50-pixel drag adds 5 to x, and
								// rotationX then falls by 5/3.5 ≈ 1.43. Each moving frame
								// subtracts the whole accumulated x, not just the new part.
								x += touch.deltaPosition.x / 10f;
								y += touch.deltaPosition.y / 10f;
								y = ClampAngle(y, minimumY, maximumY);
								x = ClampAngle(x, minimumX, maximumX);
								rotationX -= x / sensitivityY;
								rotationY -= y / sensitivityX;
								rotationX = ClampAngle(rotationX, minimumX, maximumX);
								rotationY = ClampAngle(rotationY, minimumY, maximumY);
								moving = true;
							}
						}
						else if (touch.position.x <= Screen.width / 5f || touch.position.x >= Screen.width - Screen.width / 5f || touch.position.y <= Screen.height / 5f)
						{
							moving = false;
						}
						else
						{
							x += touch.deltaPosition.x / 10f;
							y += touch.deltaPosition.y / 10f;
							y = ClampAngle(y, minimumY, maximumY);
							x = ClampAngle(x, minimumX, maximumX);
							rotationX -= x / sensitivityY;
							rotationY -= y / sensitivityX;
							rotationX = ClampAngle(rotationX, minimumX, maximumX);
							rotationY = ClampAngle(rotationY, minimumY, maximumY);
							moving = true;
						}
						xQuaternion = Quaternion.AngleAxis(x, Vector3.up);
						yQuaternion = Quaternion.AngleAxis(y, Vector3.left);
						// The rotation is rebuilt from the original each time, with yaw about up
						// and then pitch about left, so x and y act as absolute offsets.
						transform.localRotation = originalRotation * xQuaternion * yQuaternion;
					}
				}
			}
		}
		// The first tap in the central area starts a 0.5-second window and sets ButtonCount to 1.
		// A second tap inside that window sets vycentrovat, and when the window runs out the count
		// returns to 0.
		if (Input.GetMouseButtonDown(0) && Input.mousePosition.x > Screen.width / 5f && Input.mousePosition.x < Screen.width - Screen.width / 5f && Input.mousePosition.y > Screen.height / 5f)
		{
			if (ButtonCooler > 0f && ButtonCount == 1)
			{
				vycentrovat = true;
				MonoBehaviour.print("Double tap");
			}
			else
			{
				ButtonCooler = 0.5f;
				ButtonCount++;
			}
		}
		if (ButtonCooler > 0f)
		{
			ButtonCooler -= 1f * Time.deltaTime;
		}
		else
		{
			ButtonCount = 0;
		}
	}

	public virtual void Start()
	{
		myCamPos = transform.position;
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
		// Captured in Start, which runs after Awake; Update uses it for both the reset and the
		// rotation.
		originalRotation = transform.localRotation;
	}

	/// <summary>
	/// Wraps once by 360 beyond ±360 and then clamps: 370 becomes 10, and with limits -60..60 a
	/// value of 75 becomes 60.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360f)
		{
			angle += 360f;
		}
		if (angle > 360f)
		{
			angle -= 360f;
		}
		return Mathf.Clamp(angle, min, max);
	}

	public virtual void Calibrate()
	{
		transform.position = myCamPos;
		rotationX = 0f;
		rotationY = 0f;
	}
}
