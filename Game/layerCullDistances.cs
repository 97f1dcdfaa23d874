using System;
using UnityEngine;

[Serializable]
public class layerCullDistances : MonoBehaviour
{
	public virtual void Start()
	{
		float[] array;
		array = new float[32];
		array[24] = 500;
		array[29] = 500;
		array[30] = 500;
		array[31] = 500;
		camera.layerCullDistances = array;
	}
}
