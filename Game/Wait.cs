/*
 * Coroutine helper that yields each frame until sec seconds of real time pass, regardless of
 * timeScale.
 */
using UnityEngine;
using System.Collections;

public class Wait : MonoBehaviour {
	
	public static IEnumerator WaitForSecRealtime( float sec  ){
		var waitTime = Time.realtimeSinceStartup + sec;
		while( Time.realtimeSinceStartup < waitTime )
			yield return null;
	}
}
