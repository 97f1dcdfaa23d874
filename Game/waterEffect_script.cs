/*
 * Spawns waterEffect when entering River02 with rotor_Velocity above 0.3.
 */
using UnityEngine;

[System.Serializable]
public class waterEffect_script : MonoBehaviour {

	public GameObject waterEffect;

	public virtual void  OnTriggerEnter ( Collider other  ){

		if (other.gameObject.name == "River02" && helicopter_script.rotor_Velocity > 0.3f)
		Instantiate(waterEffect, transform.position, transform.rotation);
	}

	public virtual void  OnTriggerExit ( Collider other  ){

		if (other.gameObject.name == "River02")
		Destroy(GameObject.Find(waterEffect.name + "(Clone)"));
	}
}
