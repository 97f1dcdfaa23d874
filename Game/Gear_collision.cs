/*
 * Removes this wheel once helicopter_script.gearDestroyed is set. While
 * Dashboard_Gauges_Script.groundHit.distance is below 1, it spins wGraphics each physics step to
 * match colls.rpm.
 */
using UnityEngine;

[System.Serializable]
public class Gear_collision : MonoBehaviour
{
		public Collider collid;
		
		public static bool zhoupnuti;
		
		public Vector3 centerOfMass;
		
		//PROMENE PRO ANIMACE ZNEHYBATELNENI RED ZNACKY KOL
		
		public Transform  wGraphics;
		public WheelCollider colls;
		
		
		
	
	public void Start ()
	{
	
	}
	
	public void Update ()
	{
		
			if (helicopter_script.gearDestroyed) {
				renderer.enabled = false; 
				Destroy (collid);		
				Destroy (gameObject);
			}
	}
	


	public void FixedUpdate()
	{
		if (Dashboard_Gauges_Script.groundHit.distance >= 1) {
			return;
		}

		
		//Animace zanoreni koleček indentifikatoru
		if (colls != null) {
			
		
			
			// Dividing rpm by 60 gives turns per second: 120 rpm with a 0.02 s step gives 2 × 360
			// × 0.02 = 14.4 degrees.
			float count = colls.rpm / 60;
			float angel = 360 * count * Time.fixedDeltaTime;
			wGraphics.Rotate (Vector3.right * angel);
			
	}




}

}
