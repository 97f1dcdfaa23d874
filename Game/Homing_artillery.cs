/*
 * Steers a missile toward the object held in target_helfires.targetPos and moves it each frame,
 * then explodes and removes it on its first collision. Update turns toward the target, moves
 * forward at Speed and starts LaunchUp, which decides closeOk from how far the player is from the
 * target. Update then adds a slower extra push whose divisor grows as the missile closes in. It
 * also publishes distance and time-to-impact estimates in static fields, and makes the collider
 * solid shortly after Create_missile_artillery.justFired is seen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Homing_artillery : MonoBehaviour
{

	public float Speed;
	public float Turn;
	public GameObject explosionPrefab;

	/// <summary>
	/// Static, so every missile instance shares one target, and Update overwrites it each frame
	/// from target_helfires.targetPos.
	/// </summary>
	public static  Transform target;

	public GameObject player;


	private bool closeOk;
	public static  float vzdalenost;
	public static  float rychlost;
	public static  float cas;
	public float Timer;
	public  virtual void  Start (){
		player = GameObject.Find("player_Helicopter");
	}
	
	public  virtual void  HellfireAttack (){
		if(target != null)
		{
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);
		}
		
	}
	public virtual  IEnumerator  LaunchForward (){
		yield return new WaitForSeconds (1);
		HellfireAttack();
	}
	/// <summary>
	/// If the player is more than 400 units from the target, this sets closeOk, turns, waits 0.5 s,
	/// then makes one forward-and-half-up move. Otherwise it clears closeOk and makes one move and
	/// turn in the same frame without yielding.
	/// </summary>
	public virtual  IEnumerator  LaunchUp (){
		//---------------------------------------------------------------
		var missileDistance = Vector3.Distance(transform.position, target.transform.position);
		var playerDistance = Vector3.Distance(player.transform.position, target.transform.position);
		if (playerDistance > 400)
		{
			closeOk = true;
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);
			yield return new WaitForSeconds (0.5f);
			transform.position += (transform.forward + transform.up / 2) * Speed * Time.deltaTime;
		}
		else
		{
			closeOk = false;
			transform.position += transform.forward * Speed * Time.deltaTime;
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);
		}
		
		//---------------------------------------------------------------
	}
	public  virtual  void  Update (){
		if(target_helfires.mytargets.Length > 0)			//ak je nejaky cil tak vyber poslednu hodnotu 
		{
			
			if(target_helfires.targetPos != null)		//ak je objekt tagovany na targeting tak vyber 
			{
				target = target_helfires.targetPos.transform;
				
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), Turn * Time.deltaTime);
				transform.position += transform.forward * Speed * Time.deltaTime;
				
				// StartCoroutine runs LaunchUp up to its first yield straight away, so closeOk is
				// already set for this frame when the distance bands below read it.
				StartCoroutine(LaunchUp());
				
				var missileDistance = Vector3.Distance(transform.position, target.transform.position);
				var playerDistance = Vector3.Distance(player.transform.position, target.transform.position);
				//--------------------
				if (missileDistance > 1000)
				{
					// The extra push is Speed/2 above 1000, Speed/3 between 500 and 1000, Speed/4
					// from 200 to 500 and Speed/5 below 200. The last two apply only when closeOk
					// is set. At exactly 1000 no band matches, so no extra push is added.
					transform.position += transform.forward * Speed / 2 * Time.deltaTime;
					StartCoroutine(LaunchForward());
				}
				else if((missileDistance > 500) && (missileDistance < 1000))
				{
					transform.position += transform.forward * Speed / 3 * Time.deltaTime;
					StartCoroutine(LaunchForward());
				}
				else if ((missileDistance >= 200) && (missileDistance <= 500))
				{
					if(closeOk)
					{
						
						// In the closer bands LookAt snaps the heading straight at the target
						// instead of easing it with Slerp.
						StartCoroutine(LaunchForward());
						transform.position += transform.forward * Speed / 4 * Time.deltaTime;
						transform.LookAt(target.transform.position);
					}
				}
				else if ((missileDistance < 200) && closeOk)
				{
					StartCoroutine(LaunchForward());
					transform.position += transform.forward * Speed / 5 * Time.deltaTime;
					transform.LookAt(target.transform.position);
				}
				//--------------------------------
			}
			if(target_helfires.targetPos != null)
			{
				vzdalenost = Vector3.Distance(transform.position, target_helfires.targetPos.transform.position);				
				Timer += Time.deltaTime;
				// Estimated seconds to impact. With vzdalenost 600 and Speed 150 this gives 4; a
				// Speed of 0 gives infinity.
				cas = vzdalenost/Speed;
				
			}
			
			// Starts another HelfireFly on each frame while the flag stays set; each one only
			// makes the collider non-trigger after 0.15 s.
			if(Create_missile_artillery.justFired)
				StartCoroutine(HelfireFly());
			
		}
		
	}
	/// <summary>
	/// Clears justFired for the launcher, then waits 0.11 s before destroying the missile.
	/// </summary>
	public virtual  IEnumerator  OnCollisionEnter ( Collision collision  ){
		
		Instantiate(explosionPrefab,transform.position,transform.rotation);
		Create_missile_artillery.justFired = false;
		yield return new WaitForSeconds(0.11f);
		Destroy(this.gameObject);
		yield return null;
	}
	public virtual  IEnumerator  HelfireFly (){
		
		yield return new WaitForSeconds(0.15f);
		transform.collider.isTrigger = false;		//aby nespadla skor na zem
		yield return null;
	}
}
