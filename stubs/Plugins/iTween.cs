// Stand-in for the iTween tweening plug-in (not its code): the game starts no tweens, so stopping,
// pausing and resuming them acts on nothing.
using UnityEngine;

public static class iTween
{
	public static void Stop(GameObject target) { }
	public static void Pause(GameObject target) { }
	public static void Resume(GameObject target) { }
}
