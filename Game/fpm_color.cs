/*
 * Hides its renderer once helicopter_script.crashedHelicopter is set, and in the cockpit tints it
 * green, red or yellow for hudColor 1, 2 or 3; only Awake turns the renderer back on.
 */
using UnityEngine;

[System.Serializable]
public class fpm_color : MonoBehaviour {
public virtual void  Awake (){
renderer.enabled = true;
}

public virtual void  Update (){
if (helicopter_script.crashedHelicopter){
renderer.enabled = false;
}
if (Flir_script.inCockpit) {
if (HUD_color.hudColor == 1) {
	renderer.material.color = Color.green;
}
if (HUD_color.hudColor == 2) {
	renderer.material.color = Color.red;
}
if (HUD_color.hudColor == 3) {
	renderer.material.color = Color.yellow;
}
}
}
}
