/*
 * Runs an unloading and a loading sequence for six soldier objects, both triggered by static flags
 * of other classes polled in Update. All soldiers start active; once Rope_trigger.rescuing is set,
 * the Vyloz chain deactivates them one by one and finally sets vylozeno. Once
 * trigger_landing_vip.splneno is set, the Naloz chain reactivates each soldier while deactivating
 * its matching wait_soldier object, then sets nalozeno. Each step waits, acts, then starts the
 * next step as a new coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class marine_triger_in : MonoBehaviour {
		public		GameObject soldier1;
		public		GameObject soldier2;
		public		GameObject soldier3;
		public		GameObject soldier4;
		public		GameObject soldier5;
		public		GameObject soldier6;
	/// <summary>
	/// Set by Vyloz6 after the last soldier is hidden; once true, Update starts no new unloading
	/// chain.
	/// </summary>
	private		bool vylozeno;
	/// <summary>
	/// Set by Naloz6 after the last swap; once true, Update starts no new loading chain.
	/// </summary>
	private		bool nalozeno;
	
	public		GameObject wait_soldier1;
	public		GameObject wait_soldier2;
	public		GameObject wait_soldier3;
	public		GameObject wait_soldier4;
	public		GameObject wait_soldier5;
	public		GameObject wait_soldier6;

				public void Start (){
				soldier1.active = true;
				soldier2.active = true;
				soldier3.active = true;
				soldier4.active = true;
				soldier5.active = true;
				soldier6.active = true;
				}
				public void Update (){
				
				if (Rope_trigger.rescuing && !vylozeno ) StartCoroutine (Vyloz ());
				if (trigger_landing_vip.splneno && !nalozeno ) StartCoroutine (Naloz ());
				}


public IEnumerator Vyloz (){
	yield return new WaitForSeconds (1);
	soldier1.active = false;
	StartCoroutine (Vyloz2());
}

public IEnumerator Vyloz2 (){
	yield return new WaitForSeconds (0.5f);
	soldier2.active = false;
	StartCoroutine (Vyloz3());
}

public IEnumerator Vyloz3 (){
	yield return new WaitForSeconds (0.5f);
	soldier3.active = false;
	StartCoroutine (Vyloz4());
}

public IEnumerator Vyloz4 (){
	yield return new WaitForSeconds (0.5f);
	soldier4.active = false;
	StartCoroutine (Vyloz5());
}

public IEnumerator Vyloz5 (){
	yield return new WaitForSeconds (0.5f);
	soldier5.active = false;
	StartCoroutine (Vyloz6());
}

public IEnumerator Vyloz6 (){
	yield return new WaitForSeconds (0.5f);
	soldier6.active = false;
	vylozeno = true;
}

public IEnumerator Naloz (){
	yield return new WaitForSeconds (1);
	soldier1.active = true;
	// Each loading step pairs soldierN with wait_soldierN, so the waiting copy disappears in the
	// same frame as its counterpart appears.
	wait_soldier1.active = false;
	StartCoroutine (Naloz2());
}

public IEnumerator Naloz2 (){
	yield return new WaitForSeconds (0.5f);
	soldier2.active = true;
	wait_soldier2.active = false;
	StartCoroutine (Naloz3());
}

public IEnumerator Naloz3 (){
	yield return new WaitForSeconds (0.5f);
	soldier3.active = true;
	wait_soldier3.active = false;
	StartCoroutine (Naloz4());
}

public IEnumerator Naloz4 (){
	yield return new WaitForSeconds (0.5f);
	soldier4.active = true;
	wait_soldier4.active = false;
	StartCoroutine (Naloz5());
}

public IEnumerator Naloz5 (){
	yield return new WaitForSeconds (0.5f);
	soldier5.active = true;
	wait_soldier5.active = false;
	StartCoroutine (Naloz6());
}

public IEnumerator Naloz6 (){
	yield return new WaitForSeconds (0.5f);
	soldier6.active = true;
	wait_soldier6.active = false;
	nalozeno = true;
}
}
