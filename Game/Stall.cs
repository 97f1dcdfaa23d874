/*
 * Plays the attached stall sound only while the helicopter is stalling, the rotor angle is above
 * 0.4, ground distance is over 30 and it has not crashed.
 */
using System;

[Serializable]
public class Stall : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		if (Rotor_angle.angle_value > 0.4f && Dashboard_Gauges_Script.groundHit.distance > 30 && !helicopter_script.crashedHelicopter)
		{
			if (helicopter_script.stalling)
			{
				// The isPlaying check stops the clip restarting every frame.
				if (!base.audio.isPlaying) base.audio.Play();
			}
			else
			{
				base.audio.Stop();
			}
		}
		else
		{
			base.audio.Stop();
		}
	}
}
