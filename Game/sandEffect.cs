/*
 * On each unpaused frame with bez_nakladu set, this casts a ray down from one unit below the
 * object. When Flir_script.inThird is set, rotor velocity exceeds 0.2 and the helicopter is
 * intact, it spawns aqk where the ray meets ground closer than 10 units.
 */
using UnityEngine;

public class sandEffect : MonoBehaviour {
    public bool ignore;
	public GameObject aqk;
	public RaycastHit groundHit;
	public static bool bez_nakladu = true;
	
	void  Awake (){
		ignore = false;
		
		Physics.Raycast(transform.position- Vector3.up, -Vector3.up, out groundHit);
		
	}
	
	
	void  Update (){

        if(Pause_script.pauseValue == false && bez_nakladu) {
			
			
			Physics.Raycast(transform.position- Vector3.up, -Vector3.up, out groundHit);
			
			if(Flir_script.inThird) {
				if(helicopter_script.rotor_Velocity > 0.2f) {
					if(groundHit.collider != null && groundHit.distance < 10) {
						if(helicopter_script.crashedHelicopter == false) {
							
							
							Instantiate(aqk, groundHit.point , transform.rotation);
						}
					}
				}
			}
			groundHit.point = transform.position;
			
				
		}
		
	}
}
