/*
 * Sorts each collision by its relative speed into a landing tier and calls one of three landing
 * hooks. Awake loads three saved flags from PlayerPrefs. Update arms takeoff_done once the ground
 * distance from Dashboard_Gauges_Script passes 10, and clears touched once it passes 1.
 * OnCollisionEnter plays an impact sound, picks a tier and then disarms takeoff_done, so each
 * takeoff yields at most one landing call.
 */
using UnityEngine;

[System.Serializable]
public class Landing_hard : MonoBehaviour {
    public AudioSource sound_Land_Hard;
    public AudioSource sound_Land_Hard_Gear;

    public bool landing, landing_hard, landing_perfect, takeoff_done, touched;
    public GameObject achievement_audio;
    // Use this for initialization
    public virtual void Awake() {
        takeoff_done = false;
        touched = true;
        achievement_audio = GameObject.Find("_Achievements");

        // GetInt returns 0 for a missing key, so a flag that was never saved loads as false, and
        // any nonzero value loads as true.
        if (PlayerPrefs.GetInt("landing") == 0) {
            landing = false;
        }
        else {
            landing = true;
        }

        if (PlayerPrefs.GetInt("landing_hard") == 0) {
            landing_hard = false;
        }
        else {
            landing_hard = true;
        }

        if (PlayerPrefs.GetInt("landing_perfect") == 0) {
            landing_perfect = false;
        }
        else {
            landing_perfect = true;
        }
    }

    /// <summary>
    /// Tiers use vertical speed: 5 calls Landing, 2 calls LandingHard, and 0.5 or any negative
    /// value calls LandingPerfect. Above 8 nothing is called, and every tier needs fuelPercent
    /// below 99.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision) {

        // Only total impact speeds above 1 and up to 4 play a sound here, and the gear variant is
        // chosen when gearDestroyed is set. Faster impacts play nothing in this method.
        if (collision.relativeVelocity.magnitude <= 1) { }
        // Landing Hard
        else if (collision.relativeVelocity.magnitude <= 4) {
            // Gear Destroyed
            if (helicopter_script.gearDestroyed == false) {
                sound_Land_Hard.Play();
            }
            else { sound_Land_Hard_Gear.Play(); }
        }

        // Landing
        if (collision.relativeVelocity.y <= 8 && collision.relativeVelocity.y > 3) {
            // Engine
            if ((Dashboard_Gauges_Script.fuelPercent < 99)) {
                // touched is set just before the test, so the outcome rests on takeoff_done and
                // the crash flag.
                touched = true;
                if (takeoff_done && touched && (helicopter_script.crashedHelicopter == false)) {
                    Landing();
                    takeoff_done = false;

                }

            }
        }
        // Hard Landing
        else if (collision.relativeVelocity.y <= 3 && collision.relativeVelocity.y > 1) {
            // Engine
            if ((Dashboard_Gauges_Script.fuelPercent < 99)) {
                touched = true;
                if (takeoff_done && touched && (helicopter_script.crashedHelicopter == false)) {
                    LandingHard();
                    takeoff_done = false;

                }
            }
        }

        // Perfect Landing
        else if (collision.relativeVelocity.y <= 1) {

            // Engine
            if ((Dashboard_Gauges_Script.fuelPercent < 99)) {
                touched = true;
                // Unlike the other two tiers, this one does not check crashedHelicopter.
                if (takeoff_done && touched) {
                    LandingPerfect();
                    takeoff_done = false;

                }
            }

        }
    }

    public virtual void Landing() {
    }

    public virtual void LandingHard() {
    }

    public virtual void LandingPerfect() {
    }




    public virtual void Update() {
        // A new landing only counts after climbing past 10. Between 1 and 10, touched clears but
        // takeoff_done keeps its value.
        if (Dashboard_Gauges_Script.groundHit.distance > 10) {
            takeoff_done = true;

        }
        if (Dashboard_Gauges_Script.groundHit.distance > 1) {
            touched = false;

        }
    }
}
