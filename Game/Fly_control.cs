/*
 * Two shared static integers, chopper and location, with no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class Fly_control : MonoBehaviour
{
	[NonSerialized]
	public static int chopper;

	[NonSerialized]
	public static int location;
}
