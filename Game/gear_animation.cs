/*
 * Plays the gear-out or gear-in clip with its sound when gear.goDown or gear.goUp is set. It
 * clears the flag, so each request plays once, and goDown wins if both are set.
 */
using System;
using UnityEngine;

[Serializable]
public class gear_animation : MonoBehaviour
{
	public AudioSource sound_GearUp;

	public AudioSource sound_GearDown;

	public virtual void Awake()
	{
		animation["vysunuti"].layer = 0;
		animation["zasunuti"].layer = 1;
		animation["godown"].layer = 2;
		animation["goup"].layer = 3;
		animation.wrapMode = WrapMode.Once;
		// Played and stopped at once, so no clip is running after Awake.
		gameObject.animation.Play("wheel_forward");
		gameObject.animation.Stop();
	}

	public virtual void Update()
	{
		if (gear.goDown)
		{
			Vysunout();
		}
		else
		{
			if (gear.goUp)
			{
				Zasunout();
			}
		}
	}

	public virtual void Vysunout()
	{
		gameObject.animation.Play("vysunuti");
		sound_GearDown.Play();
		gear.goDown = false;
	}

	public virtual void Zasunout()
	{
		gameObject.animation.Play("zasunuti");
		sound_GearUp.Play();
		gear.goUp = false;
	}
}
