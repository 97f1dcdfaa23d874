/*
 * Drives the gau17_down Animator bool from Dashboard_Gauges_Script.groundHit.distance. Above 5 it
 * goes down, below 5 it goes back up, and at exactly 5 the current state holds.
 */
using UnityEngine;

[System.Serializable]
public class gau17 : MonoBehaviour {
public static bool gauIsOn = false;
public static bool gauDown = false;
public Animator anim;

public virtual void  Awake (){
gauIsOn = false;
gauDown = false;
anim.SetBool("gau17_down",false);
}

public virtual void  Update (){
if(gauIsOn == false) {
if(!(Dashboard_Gauges_Script.groundHit.distance <= 5)) {
anim.SetBool("gau17_down",true);
gauIsOn = true;
}
}
else {
if(!(Dashboard_Gauges_Script.groundHit.distance >= 5)) {
anim.SetBool("gau17_down",false);
gauIsOn = false;
}
}
}
}
