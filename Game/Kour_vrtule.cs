/*
 * Emits particles only while rotor_Velocity is at least 0.05 and the ground is within 3 units.
 */
using UnityEngine;

[System.Serializable]
public class Kour_vrtule : MonoBehaviour
{
	public ParticleEmitter kour;
	
	public  virtual  void  Awake (){
		kour.emit = false;
	}
	
	public  virtual  void  Update (){
		
		if(helicopter_script.rotor_Velocity >= 0.05f)
		{
			if(Dashboard_Gauges_Script.groundHit.distance <= 3)
			{
				kour.emit = true;
			}
			else
			{
				kour.emit = false;
			}
		}
		else
		{
			kour.emit = false;
		}
	}
	
}
