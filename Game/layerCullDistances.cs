/*
 * Gives the camera a 500-unit cull distance on layers 24, 29, 30 and 31, and zero entries leave
 * the other layers at the far plane.
 */
using System;
using UnityEngine;

[Serializable]
public class layerCullDistances : MonoBehaviour
{
	public virtual void Start()
	{
		float[] distances;
		distances = new float[32];
		distances[24] = 500;
		distances[29] = 500;
		distances[30] = 500;
		distances[31] = 500;
		camera.layerCullDistances = distances;
	}
}
