/*
 * Trigger volume with two reactions. When the assigned player enters, it sets the static spotted
 * flag and destroys its own GameObject one second later. When an object named gun_explosion(Clone)
 * enters, it runs up to four staggered fire stages. Each stage raises its static fired flag and
 * starts an AfterFire coroutine, which clears that flag after 7 to 9.5 seconds and sets
 * odpocitano. The flags are static and shared by every instance, so Start clears them all.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class failed_radius : MonoBehaviour {
public static bool spotted = false;
public GameObject player;
public static bool fired = false;
public static bool fired2 = false;
public static bool fired3 = false;
public static bool fired4 = false;
public static bool odpocitano = false;

public virtual void  Start (){
spotted = false;
fired = false;
fired2 = false;
fired3 = false;
fired4 = false;
odpocitano = false;
}

/// <summary>
/// Returning IEnumerator makes Unity run this as a coroutine, so the yields below really wait. With
/// all flags clear, the four stages start at 0, 0.5, 1.3 and 2.4 seconds.
/// </summary>
public virtual IEnumerator  OnTriggerEnter ( Collider other  ){
if (other.gameObject == player) {
spotted = true;
StartCoroutine(Delay());
}
if(other.gameObject.name == "gun_explosion(Clone)") {
if(!fired) {
fired = true;
StartCoroutine(AfterFire());
print("VYBUCH !!!!!!!!!!!!!!!!!!!");
}
if(!fired2) {
yield return StartCoroutine(Wait2());
fired2 = true;
StartCoroutine(AfterFire2());
}
if(!fired3) {
yield return StartCoroutine(Wait3());
fired3 = true;
StartCoroutine(AfterFire3());
}
if(!fired4) {
yield return StartCoroutine(Wait4());
fired4 = true;
StartCoroutine(AfterFire4());
}
}
}

public virtual IEnumerator  Delay (){
yield return new WaitForSeconds(1);
Destroy(gameObject);
}

public virtual IEnumerator  Wait2 (){
yield return new WaitForSeconds(0.5f);
}

public virtual IEnumerator  Wait3 (){
yield return new WaitForSeconds(0.8f);
}

public virtual IEnumerator  Wait4 (){
yield return new WaitForSeconds(1.1f);
}

public virtual IEnumerator  AfterFire (){
yield return new WaitForSeconds(8);
fired = false;
odpocitano = true;
print("");
}

public virtual IEnumerator  AfterFire2 (){
yield return new WaitForSeconds(7);
fired2 = false;
odpocitano = true;
}

public virtual IEnumerator  AfterFire3 (){
yield return new WaitForSeconds(8.5f);
fired3 = false;
odpocitano = true;
}

public virtual IEnumerator  AfterFire4 (){
yield return new WaitForSeconds(9.5f);
fired4 = false;
odpocitano = true;
}
}
