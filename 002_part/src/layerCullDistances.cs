using System;
using UnityEngine;

[Serializable]
public class layerCullDistances : MonoBehaviour
{
	public virtual void Start()
	{
		float[] array;
		array = new float[32];
		float[] array2;
		array2 = new float[32];
		float[] array3;
		array3 = new float[32];
		float[] array4;
		array4 = new float[32];
		array[24] = 500;
		array2[29] = 500;
		array3[30] = 500;
		array4[31] = 500;
		camera.layerCullDistances = array;
		camera.layerCullDistances = array2;
		camera.layerCullDistances = array3;
		camera.layerCullDistances = array4;
	}
}
