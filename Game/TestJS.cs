/*
 * On start, prints a marker and sends a rating message to a scene object found by name.
 */
using UnityEngine;

public class TestJS : MonoBehaviour
{
		public void Start ()
		{
				print ("start");
				GameObject.Find ("KTAppRater").SendMessage ("OpenRateURLJS", SendMessageOptions.DontRequireReceiver);
		}
 
		public void Update ()
		{
 
		}
}
