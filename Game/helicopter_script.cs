/*
 * Flies a rigidbody helicopter from device tilt and shares its state through static fields that
 * other scripts read and set. Each FixedUpdate reads the accelerometer, rotates it by
 * calibrationRotation, turns it into a relative torque scaled by rotor_Velocity, and adds lift,
 * thrust and leveling depending on hover, FLIR, engine and tilt-rotor state. Update runs
 * alongside: it sets audio pitch from rotor_Velocity, spins the rotor models, derives
 * tail_Rotor_Velocity to balance the main rotor's yaw torque, and clamps rotor_Velocity to 0..1.
 * Collisions above speed thresholds set the crash flags that Update then acts on.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class helicopter_script : MonoBehaviour {
    
    public GameObject main_Rotor_Up_GameObject;
    public GameObject main_Rotor_Down_GameObject;
    public GameObject vrtule_Up_GameObject;
    public GameObject vrtule_Down_GameObject;
    
    public GameObject main_Rotor_Up_model;
    public GameObject main_Rotor_Down_model;
    
    /// <summary>
    /// Scales the tilt torque, the lift force and the yaw torque (the constant y of 1 in
    /// torqueDirection), and sets screwForce in Update as the ratio to max_tail_Rotor_Force.
    /// </summary>
    public float max_Rotor_Force = 22241.107f;

    /// <summary>
    /// Accumulated spin angle in degrees, used only to turn the rotor models in Update.
    /// </summary>
    private float rotor_Rotation = 0;
    [System.NonSerialized]
    public static float max_Rotor_Velocity = 7200;
    [System.NonSerialized]
    public static float rotor_Velocity = 1f;
    [System.NonSerialized]
    public static float rotor_Collective = 1f;

    public float  max_tail_Rotor_Force = 15000f;
    public float  max_Tail_Rotor_Velocity = 2200f;

    [System.NonSerialized]
    public static float tail_Rotor_Velocity;

    private float tail_Rotor_Rotation = 0;
    /// <summary>
    /// Smoothed yaw value used only in tilt-rotor plane mode.
    /// </summary>
    private float lastValue = 0;

    public float forward_Rotor_Torque_Multiplier = 0.5f;
    public float sideways_Rotor_Torque_Multiplier = 0.5f;
    public bool simulateAccelerometer = false;
    public bool horizontalOrientation = true;

    [System.NonSerialized]
    public static bool main_Rotor_Active = true;
    [System.NonSerialized]
    public static bool tail_Rotor_Active = true;
    [System.NonSerialized]
    public static int tailRotorDirection = 0;

    public GameObject explosion_Prefab;
    public GameObject gearSmoke_prefab;
    public GameObject cross_Horni_Prefab;

    [System.NonSerialized]
    public static bool vrak_low_called = false;
    
    public MeshFilter fineMesh;
    
    public GameObject low_Vrak_explosion;

    /// <summary>
    /// Target vector that Calibrate maps the current device reading onto.
    /// </summary>
    public Vector3 restPosition = new Vector3(0,0,-1);
    /// <summary>
    /// Applied to every accelerometer read before it is used as input.
    /// </summary>
    public Quaternion calibrationRotation;
    /// <summary>
    /// One-shot request consumed by the next Update.
    /// </summary>
    [System.NonSerialized]
    public static bool calibratePressed = false;

    public AudioSource engineSound;
    public AudioSource gearSound;

    public Vector3 newPos;

    [System.NonSerialized]
    public static bool gearDestroyed;
    [System.NonSerialized]
    public static bool crashedHelicopter;

    [System.NonSerialized]
    public static Vector3 accelerator;
    
    

    [System.NonSerialized]
    public static float xHeli;
    [System.NonSerialized]
    public static float yHeli;
    [System.NonSerialized]
    public static float zHeli;
    [System.NonSerialized]
    public static float rotX;
    
    public float currentDistance;

    [System.NonSerialized]
    public static bool podVodou = false;

    public AudioSource bullet_impact_sound;

    public bool lowCrash;
    public bool highCrash;
    public bool gearDestroyCalled = false;

    [System.NonSerialized]
    public static float pitchAngle;

    public bool tail_normal_rot;
    /// <summary>
    /// Set by FixedUpdate; Update reads it to choose how screwForce is computed.
    /// </summary>
    public bool autorotation;
    public float nasobic;

    /// <summary>
    /// Chooses the spin direction of the upper rotor model.
    /// </summary>
    public bool doleva;
    /// <summary>
    /// Selects the branch where both rotor models are set from the body rotation and turn opposite
    /// ways.
    /// </summary>
    public bool ka50;
    public bool v22 = false;
    
    [System.NonSerialized]
    public static bool v22_plane_mode = false;
    
    [System.NonSerialized]
    public static bool negative_velocity = false;
    
    [System.NonSerialized]
    public static bool stalling = false;
    
    [System.NonSerialized]
    public static float rudder_val;
    
    public void Start()
    {
        // Start runs after every Awake, so the flag is cleared once more before the first frame.
        crashedHelicopter = false;
    }
    
    public void Awake() {
        // Anti-aliasing is chosen by device generation; any device not listed keeps the current
        // setting.
        if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen || iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S)
        {
            QualitySettings.antiAliasing = 0;
        }
        else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
        {
            QualitySettings.antiAliasing = 2;
        }
        else if(iPhoneSettings.generation == iPhoneGeneration.iPad3Gen)
        {
            QualitySettings.antiAliasing = 0;
        }

        // The "vehicle" PlayerPrefs string sets the model flags; "ka50" and "chinook" share the
        // ka50 path.
        if(PlayerPrefs.GetString("vehicle") == "ka50" || PlayerPrefs.GetString("vehicle") == "chinook")
            ka50 = true;
        else
            ka50 = false;
        
        if(PlayerPrefs.GetString("vehicle") == "v22")
            v22 = true;
        else
            v22 = false;
        
        v22_plane_mode = false;
        stalling = false;
        
        
        // tail_normal_rot is true only when the scene holds an object named "mi8".
        GameObject mi8 = GameObject.Find("mi8");
        if (mi8 != null)
            tail_normal_rot = true;
        else
            tail_normal_rot = false;

        Flir_script.Apache = true;

        if(PlayerPrefs.GetString("vehicle") == "tiger")
            doleva = true;
        else
            doleva = false;

        crashedHelicopter = false;
        // This read uses the stored calibrationRotation; Calibrate then replaces it so that the
        // tilt held at load maps to restPosition.
        accelerator = Input.acceleration;
        accelerator = calibrationRotation * accelerator;
        Calibrate ();
        podVodou = false;

        vrak_low_called = false;

        gearDestroyed = false;

        Flir_script.inFlir = false;
    }
    
    public void FixedUpdate() {
        
        // Recalibrated on every physics step so that holding the device at the calibrated tilt
        // gives restPosition, (0,0,-1), whose zero x and y give no pitch or roll torque.
        accelerator = Input.acceleration;
        accelerator = calibrationRotation * accelerator;
        
        // Collects the relative torque for this step; it is applied once after the main and tail
        // rotor terms.
        Vector3 force = new Vector3 (0,0,0);
        
        // Ground distance, scaled by 3.281.
        currentDistance = Dashboard_Gauges_Script.groundHit.distance * 3.281f;
        
        Vector3 torqueDirection = new Vector3 ();
        
        
        
        // FLIR mode above 2 units of ground distance: assigning constraints replaces the whole
        // mask, so only Y position is frozen. Tilt gains drop from 19 and 2.75 to 0.01, e.g.
        // accelerator.y 0.5 with multiplier 0.5 gives an x torque of 0.000833 instead of 1.583.
        // For v22 at rychlostInt of 320 or more, torqueDirection stays zero.
        if ( Flir_script.inFlir == true && Dashboard_Gauges_Script.groundHit.distance > 2){
            
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
            
            torqueDirection = new Vector3 ();
            if (v22 == true)
            {
                if(Dashboard_Gauges_Script.rychlostInt < 320)
                    torqueDirection = new Vector3 (accelerator.y * 0.01f * (forward_Rotor_Torque_Multiplier/3) , 1 , - (accelerator.x * 0.01f) * sideways_Rotor_Torque_Multiplier);
            }
            
            else
                torqueDirection = new Vector3 (accelerator.y * 0.01f * (forward_Rotor_Torque_Multiplier/3) , 1 , - (accelerator.x * 0.01f) * sideways_Rotor_Torque_Multiplier);
        }else{
            // Drag rises only while both tail-rotor GUI buttons are held and the craft moves
            // slowly at low height (rychlostInt above 0, vyskaInt at most 2): 4 for v22, 1 for the
            // rest; otherwise 0.1.
            if(GUI_tail_rotor_negative.touched == true && GUI_tail_rotor.touched == true){
                if (Dashboard_Gauges_Script.rychlostInt > 0 && Dashboard_Gauges_Script.vyskaInt <= 2){
                    
                    if(v22 == true)
                        GetComponent<Rigidbody>().drag = 4;
                    else
                        GetComponent<Rigidbody>().drag = 1;
                }else
                    GetComponent<Rigidbody>().drag = 0.1f;
            }else
                GetComponent<Rigidbody>().drag = 0.1f;
            
            // Hover pushes against vertical velocity with 0.3 of max_Rotor_Force; only an exactly
            // zero vertical velocity freezes Y position.
            if(Hover.hoverIsOn == true){
                
                if(GetComponent<Rigidbody>().velocity.y > 0)
                    GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * -0.3f);
                else if(GetComponent<Rigidbody>().velocity.y < 0)
                    GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * 0.3f);
                else
                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
            }else{
                // When parked (speed under 1, within 1 unit of ground) only Y rotation is frozen;
                // otherwise every constraint is cleared, which also undoes freezes left by FLIR or
                // hover.
                if (Dashboard_Gauges_Script.rychlostInt < 1 && Dashboard_Gauges_Script.groundHit.distance < 1)
                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationY;
                else
                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            }
            
            if(v22 == true){
                // Tilt-rotor forward flight turns the transform directly instead of adding torque,
                // so torqueDirection stays zero here. The thresholds match the ones Update uses
                // for v22_plane_mode.
                if(Dashboard_Gauges_Script.rychlostInt > 320 || Rotor_angle.angle_value > 0.4f){
                    int calculation1 = Mathf.RoundToInt(Vector3.Angle(transform.TransformDirection(Vector3.forward), GetComponent<Rigidbody>().velocity)) + 1;
                    
                    float sensitivity = 0.1f;
                    
                    float prechazanie = tail_Rotor_Velocity * sensitivity;
                    
                    // Bank is measured as the right axis's angle to world up or down. Example:
                    // right axis 60° from up gives doska_lavo_pravo = (100 - 60) * 0.00115 * -1 =
                    // -0.046, added to yaw each step.
                    float uhol_right_up = Vector3.Angle(transform.TransformDirection(Vector3.right), new Vector3 (0, 1, 0));
                    
                    float uhol_right_down = Vector3.Angle(transform.TransformDirection(Vector3.right), new Vector3 (0, -1, 0));
                    
                    float doska_lavo_pravo = 0;
                    
                    float doska_hore_dole = 0;
                    
                    float nasobenie = 0.00115f;
                    
                    if(uhol_right_up < 87){
                        doska_lavo_pravo = (100 - uhol_right_up) * nasobenie * -1;
                        
                        if(uhol_right_up < 37)
                            doska_hore_dole = (100 - uhol_right_up) * nasobenie/2 * -1;
                    }else if(uhol_right_down < 87){
                        doska_lavo_pravo = (100 - uhol_right_down) * nasobenie;
                        
                        if(uhol_right_down < 37)
                            doska_hore_dole = (100 - uhol_right_down) * nasobenie/2 * 1;
                    }else
                        doska_lavo_pravo = 0;
                    
                    // Per-step turn: pitch from accelerator.y offset by 0.2 (so 0.2 gives no
                    // pitch) times 0.6, yaw from rudder plus bank, roll from -accelerator.x minus
                    // half the rudder.
                    Quaternion rotationChange = Quaternion.Euler((accelerator.y - 0.2f) * 0.6f ,  prechazanie + doska_lavo_pravo , (- accelerator.x * 1) - (prechazanie / 2));
                    
                    transform.rotation = transform.rotation * rotationChange;
                    
                    // Exposes the rudder term for other scripts.
                    rudder_val = prechazanie;
                    
                }else
                    torqueDirection = new Vector3 (accelerator.y * 19 * (forward_Rotor_Torque_Multiplier/3) , 1 , - (accelerator.x * 2.75f) * sideways_Rotor_Torque_Multiplier);
                
            }else
                torqueDirection = new Vector3 (accelerator.y * 19 * (forward_Rotor_Torque_Multiplier/3) , 1 , - (accelerator.x * 2.75f) * sideways_Rotor_Torque_Multiplier);
        }
        
        
        if(main_Rotor_Active == true){
            
            // force is still zero here, and lerping zero toward zero keeps it zero, so in plane
            // mode no torque is added.
            if(v22_plane_mode == true)
                force = new Vector3( Mathf.Lerp(force.x, 0, Time.deltaTime), Mathf.Lerp(force.y, 0, Time.deltaTime), Mathf.Lerp(force.z, 0, Time.deltaTime));
            else
                force += torqueDirection * max_Rotor_Force * rotor_Velocity;
            
            // Above 2 units with the engine off and rotor_Velocity under 0.3 the craft
            // autorotates; lift of 0.4 of max force is added only while it moves forward in local
            // space.
            if(Dashboard_Gauges_Script.groundHit.distance >2){
                if(rotor_Velocity <0.3f && engine_button.engineOff == true){
                    autorotation = true;
                    
                    Vector3 currentVelocity = GetComponent<Rigidbody>().velocity;
                    Vector3 relativeVelocity = transform.InverseTransformDirection(currentVelocity);
                    
                    if(relativeVelocity.z > 0)
                        GetComponent<Rigidbody>().AddRelativeForce (Vector3.up * max_Rotor_Force * 0.4f);
                    
                }else
                    autorotation = false;
            }
            
            // No lift while the engine is starting. Tilt-rotor plane mode lifts with 0.65 of the
            // rotor force above speed 380 with Rotor_angle over 0.4, otherwise 0.85; the others
            // lift only when rotor_Velocity is above 0.4, so below that there is no lift.
            if(engine_button.starting == false)
                if (v22 == true && v22_plane_mode == true){
                    if(Dashboard_Gauges_Script.rychlostInt > 380 && Rotor_angle.angle_value > 0.4f)
                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * rotor_Velocity * 0.65f);
                    else
                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * rotor_Velocity * 0.85f);
                }else{
                    if(rotor_Velocity > 0.4f)
                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * max_Rotor_Force * rotor_Velocity);
                }
            
            if (v22 == true){
                // Tilt-rotor thrust: mode 3 with Rotor_angle over 0.4 above 20 units gives 1.5x
                // forward force; mode 2 with Rotor_angle strictly between 0.3 and 0.4 gives 0.2x
                // on the ground and 0.75x in the air.
                if(v22_paka.current_mode == 3 && Rotor_angle.angle_value > 0.4f && Dashboard_Gauges_Script.groundHit.distance > 20)
                    GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity * 1.5f);
                else if(v22_paka.current_mode == 2 && (Rotor_angle.angle_value > 0.3f && Rotor_angle.angle_value < 0.4f) ){
                    
                    if(Dashboard_Gauges_Script.groundHit.distance <= 2)
                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity * 0.2f);
                    else
                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity * 0.75f);
                    
                }else{
                    if (Vector3.Angle(Vector3.up, transform.forward) > 100)
                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity / 2);
                    
                    if (Vector3.Angle(Vector3.up, transform.forward) < 80)
                        GetComponent<Rigidbody>().AddRelativeForce(- Vector3.forward * max_Rotor_Force * rotor_Velocity / 3);
                }
            }else{
                // Nose more than 100° from world up (pointed down) adds half the rotor force
                // forward; under 80° (pointed up) pushes back with a third; between 80 and 100
                // nothing is added.
                if (Vector3.Angle(Vector3.up, transform.forward) > 100)
                    GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * max_Rotor_Force * rotor_Velocity / 2);
                
                if (Vector3.Angle(Vector3.up, transform.forward) < 80)
                    GetComponent<Rigidbody>().AddRelativeForce(- Vector3.forward * max_Rotor_Force * rotor_Velocity / 3);
            }
            
            
            // Within 80° of upright the body slerps toward a level, yaw-only rotation at rate
            // deltaTime * rotor_Velocity * 2, e.g. 0.04 per step at a 0.02 step and full rotor.
            // Tilt-rotor plane mode skips this.
            if(!v22){
                if (Vector3.Angle(Vector3.up, transform.up) < 80)
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0,transform.rotation.eulerAngles.y,0), Time.deltaTime * rotor_Velocity * 2);
            }else{
                if (v22_plane_mode == false){
                    if (Vector3.Angle(Vector3.up, transform.up) < 80)
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0,transform.rotation.eulerAngles.y,0), Time.deltaTime * rotor_Velocity * 2);
                }
            }
            
        }
        
        
        // With tail_Rotor_Velocity equal to screwForce the yaw torques cancel: 22241.107 force at
        // rotor 1 over 15000 gives 1.4827, and 15000 * 1.4827 is about 22241.
        if(tail_Rotor_Active == true)
            if(v22_plane_mode == true)
                force = new Vector3( Mathf.Lerp(force.x, 0, Time.deltaTime), Mathf.Lerp(force.y, 0, Time.deltaTime), Mathf.Lerp(force.z, 0, Time.deltaTime));
            else
                force -= Vector3.up * max_tail_Rotor_Force * tail_Rotor_Velocity ;
        
        
        // Both branches apply the same accumulated torque in local space.
        if(v22 == true)
            GetComponent<Rigidbody>().AddRelativeTorque(force);
        else
            GetComponent<Rigidbody>().AddRelativeTorque(force);
        
        pitchAngle = Vector3.Angle(GetComponent<Rigidbody>().velocity.normalized, Vector3.forward);
        
        // A zero velocity normalizes to a zero vector, so both dot tests give 0 and both flags
        // come out false.
        if(Vector3.Dot(transform.forward, GetComponent<Rigidbody>().velocity.normalized.normalized) < 0)
            negative_velocity = true;
        else
            negative_velocity = false;
        // Stalling means the velocity runs mostly against body up (dot below -0.6) and not along
        // the nose (dot below 0.94).
        if(Vector3.Dot(transform.up, GetComponent<Rigidbody>().velocity.normalized.normalized) < -0.6f && Vector3.Dot(transform.forward, GetComponent<Rigidbody>().velocity.normalized.normalized) < 0.94f)
            stalling = true;
        else
            stalling = false;
        
    }
    
    public void Update() {
        
        // Checked every frame, so rotor_Velocity is held at 0.5 while vyskaInt stays at or above
        // 15090.
        if(Dashboard_Gauges_Script.vyskaInt >= 15090)
            rotor_Velocity = 0.5f;
        
        if(calibratePressed == true) {
            Calibrate ();
            calibratePressed = false;
        }
        
        // Pitch takes the last frame's rotor_Velocity before it is zeroed, so the sound drops on
        // the following frame; constraints are cleared so the wreck can tumble.
        if(crashedHelicopter == true) {
            GetComponent<AudioSource> ().pitch = rotor_Velocity;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            rotor_Velocity = 0;
            Hover.hoverIsOn = false;
        }else{
            // Engine running: pitch follows rotor_Velocity above 0.6, holds 0.6 between 0.16 and
            // 0.6, and below 0.16 is 0.6 minus rotor_Velocity (0.1 gives 0.5). While starting,
            // pitch follows rotor_Velocity directly.
            if(engine_button.engineOff == false){
                if(engine_button.starting == false) {
                    if(rotor_Velocity > 0.16f) {
                        if(rotor_Velocity > 0.6f) {
                            GetComponent<AudioSource>().pitch = rotor_Velocity;
                        }else{
                            GetComponent<AudioSource>().pitch = 0.6f;
                        }
                    }else{ GetComponent<AudioSource>().pitch = 0.6f - rotor_Velocity; }
                }else{ GetComponent<AudioSource>().pitch = rotor_Velocity;}
            }else{
                // Engine off with rotor_Velocity under 0.2: pitch falls by deltaTime /
                // (rotor_Velocity * 100) per frame, floored at 0, e.g. 0.002 at rotor 0.1 and a
                // 0.02 frame. Otherwise it snaps to rotor_Velocity.
                if(GetComponent<AudioSource>().pitch > rotor_Velocity) {
                    if(rotor_Velocity < 0.2f && rotor_Velocity >= 0){
                        if(GetComponent<AudioSource>().pitch >= 0) {
                            GetComponent<AudioSource>().pitch = Mathf.Max(0, GetComponent<AudioSource>().pitch - Time.deltaTime / (rotor_Velocity * 100));
                        }
                    }else{ GetComponent<AudioSource>().pitch = rotor_Velocity;}
                }else{ GetComponent<AudioSource>().pitch = rotor_Velocity;}
            }
        }
        rotor_Collective = GetComponent<AudioSource>().pitch;
        
        // Rotor visuals and spin angles advance only while not paused.
        if(Pause_script.pauseValue == false) {
            //Rotor angles
            if(ka50 == true){
                // Both models are set from the body rotation at twice the spin angle in opposite
                // directions; the lower one is also turned 90° about z and is gated by
                // tail_Rotor_Active.
                if(main_Rotor_Active == true)
                    main_Rotor_Up_model.transform.rotation = transform.rotation * Quaternion.Euler(0, rotor_Rotation * 2, 0);
                
                if(tail_Rotor_Active == true) {
                    main_Rotor_Down_model.transform.rotation = transform.rotation * Quaternion.Euler(0, -rotor_Rotation * 2, 90);
                }
            }else if(v22 == true){
                if(Dashboard_Gauges_Script.rychlostInt > 320 || Rotor_angle.angle_value > 0.4f)
                    v22_plane_mode = true;
                else
                    v22_plane_mode = false;
                
                
                // Tilt-rotor models are turned on top of their current rotation by the accumulated
                // angle each frame.
                if(main_Rotor_Active == true)
                    main_Rotor_Up_model.transform.rotation = main_Rotor_Up_model.transform.rotation * Quaternion.Euler(0, rotor_Rotation * 2, 0);
                
                if(tail_Rotor_Active == true) {
                    main_Rotor_Down_model.transform.rotation = main_Rotor_Down_model.transform.rotation * Quaternion.Euler(0, -tail_Rotor_Rotation * 2, 0);
                }
                
            }else{
                if(doleva == true){
                    if(main_Rotor_Active == true)
                        main_Rotor_Up_model.transform.rotation = main_Rotor_Up_model.transform.rotation * Quaternion.Euler(0, rotor_Rotation, 0);
                }else{
                    if(main_Rotor_Active == true)
                        main_Rotor_Up_model.transform.rotation = main_Rotor_Up_model.transform.rotation * Quaternion.Euler(0, -rotor_Rotation, 0);
                }
                
                // The tail model is set from the body rotation; unless tail_normal_rot is set, it
                // is then turned further on top of that while the engine runs, or with the engine
                // off while rotor_Velocity is above 0.
                if(tail_Rotor_Active == true) {
                    main_Rotor_Down_model.transform.rotation = transform.rotation * Quaternion.Euler(tail_Rotor_Rotation, 0, 0);
                    
                    if(tail_normal_rot == true){
                        main_Rotor_Down_model.transform.rotation = transform.rotation * Quaternion.Euler(tail_Rotor_Rotation, 0, 0);
                        main_Rotor_Down_model.transform.rotation = transform.rotation * Quaternion.Euler(tail_Rotor_Rotation, 0, 0);
                    }else{
                        if(engine_button.engineOff == false)
                            main_Rotor_Down_model.transform.rotation = main_Rotor_Down_model.transform.rotation * Quaternion.Euler(tail_Rotor_Rotation, 0, 0);
                        
                        if(engine_button.engineOff == true && rotor_Velocity > 0)
                            main_Rotor_Down_model.transform.rotation = main_Rotor_Down_model.transform.rotation * Quaternion.Euler(tail_Rotor_Rotation, 0, 0);
                    }
                }
            }
            
            // Steady running adds 5 times the max velocity per second, e.g. 7200 * 5 * 0.02 = 720
            // degrees in a 0.02 s frame. Otherwise the rate scales with rotor_Velocity, and below
            // 0.2 the tail uses 7x instead of 0.4x.
            if(engine_button.starting == false && engine_button.rotationTurningOff == false){
                rotor_Rotation += (max_Rotor_Velocity * 5) * Time.deltaTime;
                tail_Rotor_Rotation += (max_Tail_Rotor_Velocity * 5) * Time.deltaTime;
            }else{
                if(rotor_Velocity < 0.2f) {
                    rotor_Rotation += (max_Rotor_Velocity * (rotor_Velocity * 0.1f)) * Time.deltaTime;
                    tail_Rotor_Rotation += (max_Tail_Rotor_Velocity * (rotor_Velocity * 7)) * Time.deltaTime;
                    
                    if(engine_button.engineOff == true){
                        // Engine off pulls both angles toward 0 by a fraction of deltaTime * 10
                        // per frame.
                        rotor_Rotation = Mathf.Lerp(rotor_Rotation, 0, Time.deltaTime * 10);
                        
                        tail_Rotor_Rotation = Mathf.Lerp(tail_Rotor_Rotation, 0, Time.deltaTime * 10);
                    }
                    if(engine_button.starting == true){
                        // While starting, each angle is scaled down to deltaTime * 20 of itself,
                        // e.g. 0.32 at a 0.016 frame.
                        rotor_Rotation = Mathf.Lerp(0, rotor_Rotation, Time.deltaTime * 20);
                        
                        tail_Rotor_Rotation = Mathf.Lerp(0, tail_Rotor_Rotation, Time.deltaTime * 20);
                    }
                }else{
                    rotor_Rotation += (max_Rotor_Velocity * (rotor_Velocity * 0.1f)) * Time.deltaTime;
                    tail_Rotor_Rotation += (max_Tail_Rotor_Velocity * (rotor_Velocity * 0.4f)) * Time.deltaTime;
                }
            }
            
            
            
        }
        
        //Calculations
        float screwForce1 = GetComponent<Rigidbody>().mass * Mathf.Abs(Physics.gravity.y) / max_Rotor_Force;
        float screwForce;
        
        // Autorotation uses a fixed fifth of max_Rotor_Force instead of the current
        // rotor_Velocity.
        if(autorotation == true){
            screwForce = (max_Rotor_Force / 5) / (max_tail_Rotor_Force);
        }else
            screwForce = (max_Rotor_Force * rotor_Velocity) / (max_tail_Rotor_Force);
        
        
        if(Flir_script.inFlir == false){
            if(v22_plane_mode == false){
                // A yaw request offsets the tail by 0.7 from the balance point, leaving 0.7 *
                // 15000 = 10500 of net yaw torque, positive for 1 and negative for 2.
                if (tailRotorDirection == 1) {
                    tail_Rotor_Velocity = screwForce - 0.7f;
                    tailRotorDirection = 0;
                } else if (tailRotorDirection == 2) {
                    
                    tail_Rotor_Velocity = screwForce - -0.7f;
                    tailRotorDirection = 0;
                }else{
                    // With no request the roll adds (90 - angle between up and right) / 100: level
                    // wings give 0, and a right axis 60° from up adds 0.3.
                    tail_Rotor_Velocity = screwForce + ((90 - Vector3.Angle(Vector3.up, transform.right)) / 100);
                }
            }else{
                
                // Plane mode uses a flat ±0.5 for the request frame and nudges lastValue; with no
                // request lastValue decays toward 0 at deltaTime * 0.1 and becomes the tail
                // velocity.
                if (tailRotorDirection == 1) {
                    tail_Rotor_Velocity = 0.5f;
                    
                    lastValue = Mathf.Lerp(lastValue, 0.5f, Time.deltaTime);
                    
                    tailRotorDirection = 0;
                } else if (tailRotorDirection == 2) {
                    
                    tail_Rotor_Velocity = -0.5f;
                    
                    lastValue = Mathf.Lerp(lastValue, -0.5f, Time.deltaTime);
                    
                    tailRotorDirection = 0;
                }else{
                    tail_Rotor_Velocity = lastValue = Mathf.Lerp(lastValue, 0, Time.deltaTime * 0.1f);
                }
            }}else{
                // Under FLIR the yaw offset shrinks to 0.025, i.e. 375 of net torque at the
                // default tail force.
                if (tailRotorDirection == 1) {
                    tail_Rotor_Velocity = screwForce - 0.025f;
                    tailRotorDirection = 0;
                } else if (tailRotorDirection == 2) {
                    
                    tail_Rotor_Velocity = screwForce - -0.025f;
                    
                    tailRotorDirection = 0;
                }else{
                    tail_Rotor_Velocity = screwForce - 0;
                }
            }
            
            
            // The clamp runs after this Update's reads, so values set from outside are only
            // bounded from here on.
            if(rotor_Velocity > 1)
                rotor_Velocity = 1;
            else if(rotor_Velocity < 0)
                rotor_Velocity = 0;
            
            // gearDestroyCalled limits the wreck effect to one spawn per instance.
            if(gearDestroyed == true && gearDestroyCalled == false){
                
                Instantiate (low_Vrak_explosion, transform.position, transform.rotation);
                gearDestroyCalled = true;
            }
            
            
        }
        
        public void OnCollisionEnter(Collision collision) {
            
            // A fast contact (relative speed over 8) whose upward relative component exceeds 15
            // counts as a hard landing crash.
            if (collision.relativeVelocity.magnitude > 8) {
                
                if(collision.relativeVelocity.y > 15f){
                    if(gearDestroyed != true)
                        gearDestroyed = true;
                    
                    Instantiate (explosion_Prefab, transform.position, transform.rotation);
                    Hover.hoverIsOn = false;
                    engine_button.engineOff = true;
                    crashedHelicopter = true;
                    highCrash = true;
                }
            }
            
            // The relative vertical speed is weighted by how closely the impact lines up with the
            // craft's own motion; aligned at 10 gives 10, over 8, so it crashes.
            if(Vector3.Dot(collision.relativeVelocity.normalized, GetComponent<Rigidbody>().velocity.normalized) * collision.relativeVelocity.y > 8f){
                if(gearDestroyed != true)
                    gearDestroyed = true;
                
                Instantiate (explosion_Prefab, transform.position, transform.rotation);
                Hover.hoverIsOn = false;
                engine_button.engineOff = true;
                crashedHelicopter = true;
                highCrash = true;
            }
            
            // The same weighting on z in either direction crashes the craft only when it is more
            // than 1 unit above ground.
            if(Vector3.Dot(collision.relativeVelocity.normalized, GetComponent<Rigidbody>().velocity.normalized) * collision.relativeVelocity.z > 8f || Vector3.Dot(collision.relativeVelocity.normalized, GetComponent<Rigidbody>().velocity.normalized) * collision.relativeVelocity.z < -8f){
                if(!(Dashboard_Gauges_Script.groundHit.distance <= 1)){
                    Instantiate (explosion_Prefab, transform.position, transform.rotation);
                    Hover.hoverIsOn = false;
                    engine_button.engineOff = true;
                    crashedHelicopter = true;
                    highCrash = true;
                }
            }
            
            // Any contact while rychlostInt is over 30 spawns smoke.
            if (Dashboard_Gauges_Script.rychlostInt > 30)
                Instantiate (gearSmoke_prefab, transform.position, transform.rotation);
            
            // After a crash a softer vertical threshold of 5 is enough to mark the gear destroyed.
            if(crashedHelicopter == true){
                
                if(Vector3.Dot(collision.relativeVelocity.normalized, GetComponent<Rigidbody>().velocity.normalized) * collision.relativeVelocity.y > 5f){
                    gearDestroyed = true;
                    
                }
            }
            
        }
        
        //Calibrates accelerometer for current position
        public void Calibrate() {
            
            // FromToRotation maps the current reading onto restPosition, so holding this tilt
            // later reads as rest and gives zero tilt torque.
            Vector3 accelerator = Input.acceleration;
            calibrationRotation = Quaternion.FromToRotation(accelerator, restPosition);
        }
        
        
        /// <summary>
        /// When run as a coroutine, it marks the helicopter crashed after 10 seconds.
        /// </summary>
        public IEnumerator Delay() {
            yield return new WaitForSeconds(10);
            crashedHelicopter = true;
        }
    }
