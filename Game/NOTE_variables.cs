/*
 * Holds a shared counter, stav, which is set to zero whenever this component awakes.
 */
using UnityEngine;

[System.Serializable]
public class NOTE_variables : MonoBehaviour
{
	[System.NonSerialized]
	public static int stav;
	
	public void Awake()
	{
		stav = 0;
	}
}
