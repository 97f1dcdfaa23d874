/*
 * Keeps its GUITexture hidden; when the Delay coroutine is started, it shows the texture after 2
 * seconds for 5 seconds, then hides it again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ThankYou : MonoBehaviour {
	
	public virtual void Awake () {
		( GetComponent( "GUITexture" ) as GUITexture ).enabled = false;
	}
	
	public virtual IEnumerator Delay() {
		yield return new WaitForSeconds (2);
		
		( GetComponent( "GUITexture" ) as GUITexture ).enabled = true;
		
		yield return new WaitForSeconds (5);
		
		( GetComponent( "GUITexture" ) as GUITexture ).enabled = false;
		
		yield return null;
	}
}
