/*
 * Tracks whether the object named "Collider" is inside this trigger. While it is, and the
 * dashboard altitude value exceeds 120, spotted is set and the radar's Delay coroutine is started
 * once, guarded by radar.shown.
 */
using UnityEngine;

public class radar_trigger : MonoBehaviour {
	
	public Collider player;
	
    static public bool spotted;
	/// <summary>
	/// Static and shared by all instances, so leaving any radar_trigger clears it.
	/// </summary>
	static public bool inTrigger;
	private GUI_radar radar;

    public void Start() {
        spotted = false;
        inTrigger = false;
        radar = (GUI_radar)FindObjectOfType(typeof(GUI_radar));
    }

    public void Update() {

        if (inTrigger && Dashboard_Gauges_Script.vyskaInt > 120)
        {

            spotted = true;
            // Setting shown before starting the coroutine stops later frames from starting it
            // again.
            if (!radar.shown)
            {
                radar.shown = true;
                radar.StartCoroutine(radar.Delay());
            }
        }

    }

    public void OnTriggerStay(Collider other) {

        if (other.gameObject.name == "Collider") {

            inTrigger = true;
			print( "IN TRIGGER" );

        }

    }

    public void OnTriggerExit(Collider other) {

        if (other.gameObject.name == "Collider") {
            
            inTrigger = false;
            print ("OUT OF TRIGGER");

        }

    }
}
