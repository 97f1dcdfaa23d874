/*
 * Declares a button texture, a click sound, a static show flag and a static location index, and
 * Awake does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class location_select : MonoBehaviour
{
	public Texture2D btnTex;

	[NonSerialized]
	public static bool show;

	public AudioClip click;

	[NonSerialized]
	public static int location;

	public virtual void Awake()
	{
	}
}
