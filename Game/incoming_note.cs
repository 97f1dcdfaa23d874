/*
 * Shows its GUI texture on waking and schedules DestroyNow after timeOut seconds (15 by default),
 * which can first detach the children so they outlive the note.
 */
using System;
using UnityEngine;

[Serializable]
public class incoming_note : MonoBehaviour
{
	public Texture2D incoming_tex;

	public bool detachChildren;

	public float timeOut;

	public incoming_note()
	{
		timeOut = 15f;
	}

	public virtual void Awake()
	{
		guiTexture.texture = incoming_tex;
		guiTexture.enabled = true;
		Invoke("DestroyNow", timeOut);
	}

	public virtual void DestroyNow()
	{
		if (gameObject)
		{
			if (detachChildren)
			{
				transform.DetachChildren();
			}
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
