/*
 * Saves the helicopter sound's playback position when the app pauses and resumes from that
 * position when it returns.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundScript : MonoBehaviour
{
	public AudioSource helicopterSound;

	private float currentSoundTime;

	public virtual void OnApplicationPause(bool tempBool)
	{
		if (tempBool)
		{
			currentSoundTime = helicopterSound.time;
		}
		else
		{
			// Play starts the clip from its beginning, so the saved time has to be set after it.
			helicopterSound.Play();
			helicopterSound.time = currentSoundTime;
		}
	}
}
