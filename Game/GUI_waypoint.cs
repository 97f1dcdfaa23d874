/*
 * Holds waypoint display flags and timings, with no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class GUI_waypoint : MonoBehaviour
{

		public bool show;
		public float timeToShow;
		public float timeToHide;
		public bool waypointShowed ;
}
