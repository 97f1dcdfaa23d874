/*
 * Shows the FLIR screen and its camera only while Flir_script.inCockpit is true, hiding both at
 * start and rechecking every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Flir_screen_activator : MonoBehaviour
{
	public GameObject flirScreen;

	public GameObject flirScreenCamera;

	public virtual void Start()
	{
		flirScreen.active = false;
		flirScreenCamera.active = false;
	}

	public virtual void Update()
	{
		if (Flir_script.inCockpit)
		{
			flirScreen.active = true;
			flirScreenCamera.active = true;
		}
		else
		{
			flirScreen.active = false;
			flirScreenCamera.active = false;
		}
	}
}
