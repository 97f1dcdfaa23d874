/*
 * Reacts to trigger contacts: the sound trigger plays this object's audio, and touching Drat_4
 * hides it, shows Drat_4V, spawns smoke and plays the animation. After two seconds Delay restores
 * the two objects, and LoadDelay repeats the setup 0.1 seconds after start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Nimitz_rope : MonoBehaviour
{
	private GameObject drat4;
	private GameObject drat4V;
	
	[System.NonSerialized]
	public static bool hookUp;
	public GameObject gear_smoke;
	
	public void Start()
	{
		// Repeats the lookup and reset from Awake 0.1 seconds later.
		StartCoroutine(LoadDelay());
	}

	public void Awake()
	{
		drat4 = GameObject.Find("Drat_4");
		drat4V = GameObject.Find("Drat_4V");
		if(drat4 != null)
			drat4.SetActive(true);
		if(drat4V != null)
			drat4V.SetActive(false);
		// hookUp is only cleared in this file.
		hookUp = false;
	}
	
	
	// Play sounds when you hit the line
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Hornet_sound_trigger")
			audio.Play();
		if(other.gameObject.name == "Drat_4")
		{
			// These calls have no null check, so both Drat_4 and Drat_4V must have been found.
			drat4.SetActive(false);
			drat4V.SetActive(true);					
			Instantiate(gear_smoke, transform.position, transform.rotation);
			StartCoroutine(Delay());
			animation.Play();			
		}
	}
	
	public IEnumerator LoadDelay()
	{
		yield return new WaitForSeconds(0.1f);
		drat4 = GameObject.Find("Drat_4");
		drat4V = GameObject.Find("Drat_4V");
		if(drat4 != null)
			drat4.SetActive(true);
		if(drat4V != null)
			drat4V.SetActive(false);
		yield return null;
	}

	public IEnumerator Delay()
	{
		yield return new WaitForSeconds(2);
		// Brings back the original line object two seconds after contact.
		drat4.SetActive(true);
		drat4V.SetActive(false);
		yield return null;
	}
}
