/*
 * While Flir_script.inCockpit is true and the helicopter has not crashed, it shows this renderer
 * and tints it by HUD_color.hudColor (1 green, 2 red, 3 yellow). It also copies the z rotation of
 * player_Helicopter onto its own; otherwise the renderer is hidden.
 */
using UnityEngine;

[System.Serializable]
public class fpm : MonoBehaviour {
public GameObject player;

public virtual void  Awake (){
helicopter_script.crashedHelicopter = false;
renderer.enabled = true;
player = GameObject.Find("player_Helicopter");
}

public virtual void  Update (){
if (Flir_script.inCockpit){
if(helicopter_script.crashedHelicopter == false) {
renderer.enabled = true;
if (HUD_color.hudColor == 1) {
	renderer.material.color = Color.green;
}
if (HUD_color.hudColor == 2) {
	renderer.material.color = Color.red;
}
if (HUD_color.hudColor == 3) {
	renderer.material.color = Color.yellow;
}
// A roll of exactly zero is skipped, so the object keeps whatever z angle it last copied.
if(player.transform.eulerAngles.z != 0) {
float ros = player.transform.eulerAngles.z * 1;
Vector3 angles = transform.eulerAngles;
angles.z = ros;
transform.eulerAngles = angles;
}
}
if(helicopter_script.crashedHelicopter == true) {
renderer.enabled = false;
}
}
else {
renderer.enabled = false;
}
}
}
