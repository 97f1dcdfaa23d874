using UnityEngine;

/*
 * skript zapina a vypina model GameObjektu, ktery reprezentuje kulomet v HUD/HMS
 * pokud je kulomet pouzitelny...model je k videní
 * pokud je pouzit flir kamera - nepouzitelny - skryty model
*/

[System.Serializable]
public class Gun_disable : MonoBehaviour
{

	public GameObject Gun_icon;

	public void Update () {


		if (Flir_script.inFlir) {
			Gun_icon.active = false; 
		} else {
			Gun_icon.active = true;
				}
	}
}
