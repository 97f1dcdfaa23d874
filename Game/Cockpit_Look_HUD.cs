/*
 * Uses the same touch-drag turning as Cockpit_Look, but only in cockpit view and only for a single
 * moving finger. Its static flags and rotations belong to this class alone. doKokpitu resets the
 * offsets and rotation on the next cockpit frame. vycentrovat only zeroes x and y, and the same
 * frame's rebuild then centres the view.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Mouse Look")]
public class Cockpit_Look_HUD : MonoBehaviour
{
	public RotationAxes axes = RotationAxes.MouseXAndY;

	public float sensitivityX = 55f;

	public float sensitivityY = 55f;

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
	public static bool doKokpitu = false;

	public virtual void Awake()
	{
		rotationX = helicopter_script.xHeli;
		rotationY = helicopter_script.yHeli;
	}

	public virtual void Update()
	{
		// Set on every frame, so sensitivity values from the inspector are overwritten.
		sensitivityX = 5.5f;
		sensitivityY = 5.5f;
		if (vycentrovat)
		{
			x = 0f;
			y = 0f;
			vycentrovat = false;
		}
		if (Flir_script.inCockpit)
		{
			if (doKokpitu)
			{
				x = 0f;
				y = 0f;
				transform.localRotation = originalRotation;
				doKokpitu = false;
			}
			if (!Pause_script.pauseValue)
			{
				if (calibrateFlir)
				{
					Calibrate();
					calibrateFlir = false;
				}
				foreach (Touch touch in Input.touches)
				{
					// Exactly one touch must be present and moving, outside the edge margins; on a
					// 1136-wide screen the side margins fall at 227.2 and 908.8 pixels.
					if (Input.touchCount > 0 && Input.touchCount < 2 && Input.GetTouch(0).phase == TouchPhase.Moved && touch.position.x > Screen.width / 5f && touch.position.x < Screen.width - Screen.width / 5f && touch.position.y > Screen.height / 5f)
					{
						x += Input.GetTouch(0).deltaPosition.x / 10f;
						y += Input.GetTouch(0).deltaPosition.y / 10f;
						y = ClampAngle(y, minimumY, maximumY);
						x = ClampAngle(x, minimumX, maximumX);
						rotationX -= x / sensitivityY;
						rotationY -= y / sensitivityX;
						rotationX = ClampAngle(rotationX, minimumX, maximumX);
						rotationY = ClampAngle(rotationY, minimumY, maximumY);
					}
				}
				// Runs on every unpaused cockpit frame even without touches, so the camera always
				// follows x and y.
				Quaternion xQuaternion = Quaternion.AngleAxis(x, Vector3.up);
				Quaternion yQuaternion = Quaternion.AngleAxis(y, Vector3.left);
				transform.localRotation = originalRotation * xQuaternion * yQuaternion;
			}
		}
	}

	public virtual void Start()
	{
		myCamPos = transform.position;
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
		originalRotation = transform.localRotation;
	}

	/// <summary>
	/// Same as in Cockpit_Look: a single wrap by 360, then a clamp to [min, max].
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
		// Resets the position stored in Start and zeroes this class's static rotations; x, y and
		// the local rotation are left unchanged.
		transform.position = myCamPos;
		rotationX = 0f;
		rotationY = 0f;
	}
}
