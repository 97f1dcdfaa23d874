/*
 * Once the static movable flag is true, each frame starts a coroutine that destroys this object
 * after Destruct.respawnTime seconds.
 */
using UnityEngine;
using System.Collections;

public class Prefab_destroy : MonoBehaviour {

public static bool movable;

	void Update () 
	{
		if (movable == true)
		{
		StartCoroutine(Delay());
		}
	}
	
	IEnumerator Delay() //Destruct Delay time
   	{
		yield return new WaitForSeconds(Destruct.respawnTime);
		Destroy(gameObject);
   	}
   	
}
