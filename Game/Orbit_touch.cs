/*
 * Keeps the camera on a sphere of radius distance around target, facing it. Start seeds x and y
 * from the current rotation and places the camera once, Apply rebuilds rotation and position from
 * x, y and distance, Awake hooks a FingerGestures drag-move handler once and OnDestroy unhooks it.
 */
using UnityEngine;
using System.Collections;

// orbit camera

[System.Serializable]
public partial class Orbit_touch : MonoBehaviour 
{	

    public Transform target;
    public float distance = 10.0f;
    public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;
    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;

    public float x = 0.0f;
    public float y = 0.0f;

	public virtual void Start() 
	{
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;
		
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
			
		Apply();
    }
		
	public virtual void Awake() 
	{
		FingerGestures.OnDragMove += FingerGestures_OnDragMove;
	}

	public virtual void OnDestroy()
	{
		FingerGestures.OnDragMove -= FingerGestures_OnDragMove;
	}

	public virtual void FingerGestures_OnDragMove(Vector2 fingerPos, Vector2 delta)
	{
		x += delta.x * xSpeed * 0.02f;
		y -= delta.y * ySpeed * 0.02f;
		y = ClampAngle(y, yMinLimit, yMaxLimit);
		Apply();
	}

	public virtual void Apply() 
	{
        Quaternion rotation = Quaternion.Euler(y, x, 0);

        // Rotating (0,0,-distance) puts the camera behind the target: with x = y = 0 and distance
        // 10 it lands at target.position + (0,0,-10).
        Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

        transform.rotation = rotation;
        transform.position = position;
    }
		
    //delay
    public virtual IEnumerator Delay() 
	{		
		yield return new WaitForSeconds((float)0.1);
		
		Apply();
	}

    public virtual float ClampAngle(float angle, float min, float max) 
	{
		// Only one full turn is unwrapped before clamping, so -400 becomes -40, which Mathf.Clamp
		// with -20..80 lifts to -20.
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
			
		return Mathf.Clamp(angle, min, max);
    }
}
