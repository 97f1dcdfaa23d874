/*
 * Sets static splneno when any collider tagged Friendly enters the trigger; Awake clears it for
 * each scene.
 */
using System;
using UnityEngine;

[Serializable]
public class trigger_final : MonoBehaviour {
	public static bool splneno;
	
	public virtual void Awake() {
		splneno = false;
	}
	
	
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Friendly")		
			splneno = true;
	}
}
