/*
 * Tracks whether the object set as body_Collider is inside this trigger. Refuelling is marked
 * ready only if, at entry, rotor velocity is at most 0.35 and the helicopter has not crashed;
 * leaving clears both flags.
 */
using UnityEngine;


public class Refuel_Script : MonoBehaviour {

public static bool refuelReady;
public static bool inRefuelCollider;
public GameObject body_Collider;

	void Awake()
	{
	inRefuelCollider=false;
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject==body_Collider)
		{
		inRefuelCollider=true;
			if(helicopter_script.rotor_Velocity<= 0.35f && helicopter_script.crashedHelicopter==false)
			{
			refuelReady=true;
			}else{
			refuelReady=false;//this prevent bug when entering from above spirally
			}
		}//if
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject==body_Collider)
		{
		inRefuelCollider=false;
		refuelReady=false;
		}
	}


}
