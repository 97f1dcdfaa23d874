/*
 * Keeps the FLIR camera object on the helicopter, 0.05 units above it, at Awake and on every
 * frame. origPosition and helicopter must be assigned in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class Flir_camera_script : MonoBehaviour
{
	// Use this for initialization
	[System.NonSerialized]
	public static bool gunFired;
	public GameObject origPosition; 
	public GameObject helicopter; 
	public float speed = 0.5f;
	public Transform end;
	
	public virtual void Awake () 
	{
		origPosition.transform.position = helicopter.transform.position;
		gameObject.transform.position = Vector3.Lerp( helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed);
		
		Vector3 _TempPosition = transform.position;
		_TempPosition.y = helicopter.transform.position.y + 0.05f;
		transform.position = _TempPosition;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		// origPosition is moved onto the helicopter first, so both ends of the Lerp are the same
		// point and the result is the helicopter's position whatever speed and deltaTime are.
		origPosition.transform.position = helicopter.transform.position; 
		gameObject.transform.position = Vector3.Lerp( helicopter.transform.position, origPosition.transform.position, Time.deltaTime * speed); 
		
		Vector3 _TempPosition = transform.position;
		_TempPosition.y = helicopter.transform.position.y + 0.05f;
		transform.position = _TempPosition;
	}
}
