/*
 * Tilts this object's local X angle toward a target chosen from
 * Dashboard_Gauges_Script.rychlostInt, the ground distance and the static angle_value. It also
 * sets three GUI ready flags from the same readings. Each frame LerpAngle moves the angle 10% of
 * the remaining way to -3, -60 or -90 degrees, so the pace depends on the frame rate. Awake starts
 * angle_value at 0.285, which lies in the below-0.3 band.
 */
using UnityEngine;

[System.Serializable]
public class Rotor_angle : MonoBehaviour {

	public float senZ = 20f;
	public float senX = 15f;
	public float valZ;
	public float valX;
	public float smoothTime = 0.1f;
	private float rychlost;
	public static float angle_value;
	
	public float default_angle = 3;



	public virtual void Awake (){

		angle_value = 0.285f;

}

	public virtual void Update (){

		// Above 280 with more than 20 units of clearance, angle_value over 0.4 targets -3 and a
		// value between 0.3 and 0.4 targets -60, while lower clearance forces -60. At 280 or
		// below, a value between 0.3 and 0.4 targets -60 and a value below 0.3 targets -90. A
		// value of exactly 0.3 or 0.4 matches none of these and leaves the angle where it is.
		if(Dashboard_Gauges_Script.rychlostInt > 280){
						
						if(Dashboard_Gauges_Script.groundHit.distance  > 20){
								
								GUI_v22_bar_kontrolka.ready = true;
								
								if(angle_value > 0.4f){
										
										// Example with smoothTime 0.1: going from 0 toward -60,
										// the angle becomes -6 on the first frame and then -11.4.
										// LerpAngle takes the shorter way round, so the 300 that
										// localEulerAngles reports for -60 counts as the same
										// angle.
										float xValue = Mathf.LerpAngle(transform.localEulerAngles.x, -3, smoothTime);

										transform.localEulerAngles = new Vector3(xValue, transform.localEulerAngles.y, transform.localEulerAngles.z);
										
								}
								
								else if(angle_value > 0.3f && angle_value < 0.4f){
										
										float xValue = Mathf.LerpAngle(transform.localEulerAngles.x, -60, smoothTime);
										transform.localEulerAngles = new Vector3(xValue, transform.localEulerAngles.y, transform.localEulerAngles.z);
								}
								
						}
						
						else{
								
								GUI_v22_bar_kontrolka.ready = false;
								
								float xValue = Mathf.LerpAngle(transform.localEulerAngles.x, -60, smoothTime);
								transform.localEulerAngles = new Vector3(xValue, transform.localEulerAngles.y, transform.localEulerAngles.z);
								
						}
						
				}
				else{
						
						if(angle_value > 0.3f && angle_value < 0.4f){
								
								float xValue = Mathf.LerpAngle(transform.localEulerAngles.x, -60, smoothTime);
								transform.localEulerAngles = new Vector3(xValue, transform.localEulerAngles.y, transform.localEulerAngles.z);
								
						}else if(angle_value < 0.3f){
							
								float xValue = Mathf.LerpAngle(transform.localEulerAngles.x, -90, smoothTime);
								transform.localEulerAngles = new Vector3(xValue, transform.localEulerAngles.y, transform.localEulerAngles.z);
							
						}
						
				}
				
				// Only strictly below 280: this pulls any angle_value over 0.4 to -60, a case the
				// else branch above leaves untouched, and clears the bar flag.
				if(Dashboard_Gauges_Script.rychlostInt < 280) {
						
						GUI_v22_bar_kontrolka.ready = false;
					 
						if(angle_value > 0.4f){
								
								float xValue = Mathf.LerpAngle(transform.localEulerAngles.x, -60, smoothTime);
								transform.localEulerAngles = new Vector3(xValue, transform.localEulerAngles.y, transform.localEulerAngles.z);
						}
						
				}
				
				// The thresholds are strict, so at exactly 400 TO is not ready and at exactly 330
				// VERTI is not ready.
				if(Dashboard_Gauges_Script.rychlostInt < 400) {

						GUI_v22_bar_kontrolka_TO.ready = true;

				}

				else {

						GUI_v22_bar_kontrolka_TO.ready = false;

				}

				if(Dashboard_Gauges_Script.rychlostInt < 330) {
					
					GUI_v22_bar_kontrolka_VERTI.ready = true;
					
				}
				
				else {
					
					GUI_v22_bar_kontrolka_VERTI.ready = false;
					
				}
		}

}
