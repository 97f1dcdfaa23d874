/*
 * Emits particles from Awake and stops emission 80 seconds after the first Update.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Kour_script : MonoBehaviour
{
	public ParticleEmitter kour;

	public  virtual  void  Awake (){
		kour.emit = true;
	}
	
	public  virtual  void  Update (){
		// Starts another Delay on each frame; later ones only set emit to false again.
		StartCoroutine(Delay());
	}
	
	
	
	public virtual  IEnumerator  Delay (){
		yield return new WaitForSeconds(80);
		kour.emit = false;
		yield return null;
	}
	
	
	
	
}
