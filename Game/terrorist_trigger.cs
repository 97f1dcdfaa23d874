/*
 * Makes a terrorist react to projectiles entering a trigger collider on one of its children. A
 * listed projectile makes the Animator drop the figure (zalehavaci true) or make it flee. A
 * coroutine then restores walking or idle after doba_zalehnuti or doba_utikani seconds. Any other
 * collider destroys the parent. Awake caches the parent's iMove and its base speed, which the
 * coroutines zero, scale and restore.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class terrorist_trigger : MonoBehaviour {
	public static float speed_val = 1.5f;
	public Animator anim;
	/// <summary>
	/// The parent iMove's speed captured in Awake and written back after a drop or run; it stays 0
	/// when there is no iMove.
	/// </summary>
	private float default_speed;
	public bool zalehavaci = true;
	public int doba_utikani = 8;
	public int doba_zalehnuti = 8;
	public iMove iMove_Script;
	public bool Does_have_iMove = true;
	
	public virtual void Awake() {
		// Needs a parent transform. The flag lets later code skip every iMove call when the parent
		// has none.
		if (transform.parent.gameObject.GetComponent<iMove>() == null)
			Does_have_iMove = false;
		else {
			Does_have_iMove = true;
			iMove_Script = transform.parent.gameObject.GetComponent<iMove>();
			default_speed = iMove_Script.speed;
		}
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		// Names are compared exactly, covering both the prefab name and its instantiated "(Clone)"
		// form. Any collider not in this list destroys the parent object.
		if (other.gameObject.name == "machine_gun_bullet(Clone)" || other.gameObject.name == "machine_gun_bullet" 
			|| other.gameObject.name == "machine_gun_bullet_UH60(Clone)" || other.gameObject.name == "machine_gun_bullet_UH60"
			|| other.gameObject.name == "missile(Clone)" || other.gameObject.name == "missile" || other.gameObject.name == "hydra(Clone)"
			|| other.gameObject.name == "hydra" || other.gameObject.name == "AS_Bullet(Clone)" || other.gameObject.name == "AS_Bullet"
			|| other.gameObject.name == "missile_artillery(Clone)" || other.gameObject.name == "missile_artillery" 
			|| other.gameObject.name == "srapnel" || other.gameObject.name == "srapnel(Clone)") {			
			// With no Animator assigned, a listed projectile has no effect.
			if (anim) {
				if (zalehavaci) {
				anim.SetBool("down", true);
				// A walking terrorist's iTween movement is paused so it stays in place while down;
				// Delay resumes it.
				if (transform.parent.gameObject.GetComponent<Destruction_terrorist>().walk) {
					iTween.Pause(transform.parent.gameObject);
					anim.SetBool("walk", false);					
				}				
				StartCoroutine(Delay());
				}
				else {
					anim.SetBool("run", true);
					if (transform.parent.gameObject.GetComponent<Destruction_terrorist>().walk)
						anim.SetBool("walk", false);
					
					StartCoroutine(Delay_Run());
				}
				
			}			
		}else
			Destroy(transform.parent.gameObject);		
	}
	
	public virtual void Update() {
		// Checked every frame, so iMove keeps being stopped for as long as the parent has no
		// rigidbody.
		if (transform.parent.gameObject.rigidbody == null && Does_have_iMove)			
				iMove_Script.Stop();
	}
	
	/// <summary>
	/// Walking case: halt iMove, wait, restore speed, then switch from down through stand to walk
	/// and resume iTween. Standing case: wait, then settle into idle. Both restart iMove at the
	/// end.
	/// </summary>
	public virtual IEnumerator Delay () {
		if (transform.parent.gameObject.GetComponent<Destruction_terrorist>().walk) {			
			if (Does_have_iMove)
				iMove_Script.speed = 0;
			yield return new WaitForSeconds(doba_zalehnuti);
			if (Does_have_iMove)
				iMove_Script.speed = default_speed;
			anim.SetBool("down", false);
			anim.SetBool("stand", true);
			// Waiting one frame lets the Animator see stand as true before it is cleared.
			yield return null;
			anim.SetBool("stand", false);
			anim.SetBool("walk", true);
			iTween.Resume(transform.parent.gameObject);
		}
		else {			
			yield return new WaitForSeconds(doba_zalehnuti);
			anim.SetBool("down", false);
			anim.SetBool("stand", true);
			anim.SetBool("idle", true);
			yield return null;
			anim.SetBool("stand", false);
		}
		if (Does_have_iMove)
			iMove_Script.StartMove();
	}
	
	public virtual IEnumerator Delay_Run () {
		if (transform.parent.gameObject.GetComponent<Destruction_terrorist>().walk) {			
			// Example: a base speed of 4 becomes 10 while fleeing.
			if (Does_have_iMove)
				iMove_Script.speed = default_speed*2.5f;
			if (Does_have_iMove)
				iMove_Script.StartMove();
			// Switches to the alternative path when the iMove has one set.
			if (Does_have_iMove && iMove_Script.New_pathContainer != null) {
				iMove_Script.SetPath(iMove_Script.New_pathContainer);
			}
			yield return new WaitForSeconds(doba_utikani);
			if (Does_have_iMove)
				iMove_Script.speed = default_speed;
			anim.SetBool("run", false);
			anim.SetBool("stand", true);
			yield return null;
			anim.SetBool("stand", false);
			anim.SetBool("walk", true);
			iTween.Resume(transform.parent.gameObject);
		}
		else {			
			yield return new WaitForSeconds(doba_zalehnuti);
			anim.SetBool("down", false);
			anim.SetBool("stand", true);
			anim.SetBool("idle", true);
			yield return null;
			anim.SetBool("stand", false);
		}
		if (Does_have_iMove)
			iMove_Script.StartMove();
	}
}
