/*
 * Moves this object between its starting position and gun_cam_point while FLIR view is active and
 * GUI_flir_change.click is set. Each move starts a coroutine that flips clicked after 0.1 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Chinook_changeCam : MonoBehaviour
{
	public bool clicked = false;

	public GameObject origPosition;

	public float speed = 0.5f;

	public GameObject gun_cam_point;

	public virtual void Awake()
	{
		// The current position is copied into origPosition first, so the Lerp that follows goes
		// from a point to the same point and leaves this object where it is.
		origPosition.transform.position = gameObject.transform.position;
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, origPosition.transform.position, Time.deltaTime * speed);
	}

	public virtual void Update()
	{
		if (Flir_script.inFlir && GUI_flir_change.click)
		{
			if (!clicked)
			{
				transform.position = gun_cam_point.transform.position;
				// This runs on every frame that both flags hold, and clicked changes only 0.1
				// seconds later, so several coroutines can start during that window.
				StartCoroutine_Auto(goForward());
			}
			else
			{
				transform.position = origPosition.transform.position;
				StartCoroutine_Auto(goBackward());
			}
		}
	}

	public virtual System.Collections.IEnumerator goForward()
	{
		yield return new WaitForSeconds(0.1f);
		clicked = true;
		yield return null;
	}

	public virtual System.Collections.IEnumerator goBackward()
	{
		yield return new WaitForSeconds(0.1f);
		clicked = false;
		yield return null;
	}
}
