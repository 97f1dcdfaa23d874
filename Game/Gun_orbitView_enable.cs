/*
 * Shows gunOrbitView_model only while Flir_script.inThird is true, rechecked every frame.
 */
using UnityEngine;

[System.Serializable]
public class Gun_orbitView_enable : MonoBehaviour
{
	public GameObject gunOrbitView_model;

	public void Update () {

		if (Flir_script.inThird) {
			gunOrbitView_model.active = true; 
				} else {
				gunOrbitView_model.active = false;
			}
	}
}
