/*
 * Places a waypoint marker on the helicopter HUD for the current mission. Start maps the loaded
 * level name to a mission number and sets shared flags on Flir_script and, for two missions,
 * GUI_target_switch. Awake resets the static waypoint progress to the first waypoint. Each Update,
 * unless the helicopter has crashed, picks the target transform that matches waypoint_nr and the
 * reached flags for that mission, then projects it into screen space with the main camera in
 * third-person view or CockpitCamera in cockpit view. OnGUI reads the stored screenPos and draws
 * one of three textures, chosen by HUD_color.hudColor, at that point; the two methods share
 * nothing but screenPos.
 */
using UnityEngine;

/// <summary>
/// Component holding up to five waypoint transforms and three marker textures. The progress fields
/// are static, so every instance, and every scene loaded later, sees the same values until Awake or
/// Start overwrites them.
/// </summary>
public class target_waypoint : MonoBehaviour
{
    /// <summary>
    /// First waypoint. It is projected while waypoint_nr is 1, and in cockpit view also whenever
    /// none of the current mission's later-waypoint branches matched, whatever waypoint_nr holds.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Second waypoint, used only when waypoint1_reached is true and waypoint_nr is 2.
    /// </summary>
    public Transform target2;
    /// <summary>
    /// Third waypoint, selected by waypoint2_reached together with waypoint_nr 3; the mission 9
    /// block never reads it.
    /// </summary>
    public Transform target3;
    /// <summary>
    /// Fourth waypoint, selected by waypoint3_reached with waypoint_nr 4; the blocks for missions
    /// 9, 16 and 22 never read it.
    /// </summary>
    public Transform target4;
    /// <summary>
    /// Fifth waypoint, read only by missions 20, 23, 25, 26 and 31, when waypoint4_reached is true
    /// and waypoint_nr is 5; it must be assigned for those levels or the projection throws on a
    /// null transform.
    /// </summary>
    public Transform target5;
    /// <summary>
    /// Marker textures picked in OnGUI by HUD_color.hudColor: 1 gives aTexture, 2 gives bTexture,
    /// and every other value, including 0 or a negative number, gives cTexture.
    /// </summary>
    public Texture aTexture;       public Texture bTexture;       public Texture cTexture;
    /// <summary>
    /// Camera used for projection when Flir_script.inThird is false and inCockpit is true;
    /// third-person projection uses Camera.main instead, so each view needs its camera present for
    /// its branch to work.
    /// </summary>
    public Camera CockpitCamera;
    /// <summary>
    /// Last projected waypoint in screen pixels, with x and y measured from the bottom-left corner
    /// and z the distance in front of the camera in world units. Update writes it and OnGUI reads
    /// it; it is never cleared, so it keeps its last value through any frame in which Update
    /// assigns nothing.
    /// </summary>
    private Vector3 screenPos;
    /// <summary>
    /// yOffset lifts the marker rectangle that many pixels above the projected point in OnGUI; it
    /// is public, so the Inspector value replaces the default of 20.
    /// </summary>
    public int yOffset=20, xOffset = 20;
    
    /// <summary>
    /// Static progress flags: waypointN_reached gates the branch that shows waypoint N+1. Awake
    /// sets all five to false, and this class never sets them to true.
    /// </summary>
    public static bool waypoint1_reached, waypoint2_reached, waypoint3_reached, waypoint4_reached, waypoint5_reached;
    /// <summary>
    /// Index of the waypoint to show, set to 1 by Awake. Every branch in Update pairs one value
    /// with the previous waypoint's reached flag, so waypoint_nr 3 shows target3 only while
    /// waypoint2_reached is also true.
    /// </summary>
    public static int waypoint_nr;
    /// <summary>
    /// Mission chosen in Start from the level name. Because the field is static, a level whose name
    /// matches no case keeps the number left by the previous scene, or 0 if none was ever set, and
    /// Update then runs that mission's rules.
    /// </summary>
    public static int missionNr;

    /// <summary>
    /// Maps the loaded level name to missionNr and sets Flir_script.Apache for each mission. Each
    /// name test is independent and the names are distinct, so at most one block runs, and an
    /// unlisted level leaves both values as they were. Missions 3, 11, 13, 14, 16, 22, 23, 24, 25
    /// and 26 set Apache to true; every other listed mission sets it to false.
    /// </summary>
    void Start()
    {
    // Both the plain name and its LO_ prefixed form map to the same mission number; the same
    // pairing holds for every mission up to 31.
    if (Application.loadedLevelName == "mission0" || Application.loadedLevelName == "LO_mission0")
            {missionNr =0;
            Flir_script.Apache =false;}
            
   if (Application.loadedLevelName == "mission1" || Application.loadedLevelName == "LO_mission1")
            {missionNr =1;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission2" || Application.loadedLevelName == "LO_mission2")
            {missionNr =2;
            Flir_script.Apache =false;}
   // Mission 3 is the first listed mission that sets Apache to true; the value is a static on
   // Flir_script, so it replaces whatever an earlier level left there.
   if (Application.loadedLevelName == "mission3" || Application.loadedLevelName == "LO_mission3")
            {missionNr =3;
            Flir_script.Apache =true;}
   if (Application.loadedLevelName == "mission4" || Application.loadedLevelName == "LO_mission4")
            {missionNr =4;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission5" || Application.loadedLevelName == "LO_mission5")
            {missionNr =5;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission6" || Application.loadedLevelName == "LO_mission6")
            {missionNr =6;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission7" || Application.loadedLevelName == "LO_mission7")
            {missionNr =7;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission8" || Application.loadedLevelName == "LO_mission8")
            {missionNr =8;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission9" || Application.loadedLevelName == "LO_mission9")
            {missionNr =9;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission10" || Application.loadedLevelName == "LO_mission10")
            {missionNr =10;
            Flir_script.Apache =false;}
   
   // Mission 11 sets Apache to true, like missions 3, 13, 14 and 16; the waypoint rules in Update
   // do not depend on this flag.
   if (Application.loadedLevelName == "mission11" || Application.loadedLevelName == "LO_mission11")
            {missionNr =11;
            Flir_script.Apache =true;}
   if (Application.loadedLevelName == "mission12" || Application.loadedLevelName == "LO_mission12")
            {missionNr =12;
            Flir_script.Apache =false;}
    if (Application.loadedLevelName == "mission13" || Application.loadedLevelName == "LO_mission13")
            {missionNr =13;
            Flir_script.Apache =true;}
    if (Application.loadedLevelName == "mission14" || Application.loadedLevelName == "LO_mission14")
            {missionNr =14;
            Flir_script.Apache =true;}
    if (Application.loadedLevelName == "mission15" || Application.loadedLevelName == "LO_mission15")
            {missionNr =15;
            Flir_script.Apache =false;}
    if (Application.loadedLevelName == "mission16" || Application.loadedLevelName == "LO_mission16")
            {missionNr =16;
            Flir_script.Apache =true;}
    if (Application.loadedLevelName == "mission17" || Application.loadedLevelName == "LO_mission17")
            {missionNr =17;
            Flir_script.Apache =false;}
    if (Application.loadedLevelName == "mission18" || Application.loadedLevelName == "LO_mission18")
            {missionNr =18;
            Flir_script.Apache =false;}
    if (Application.loadedLevelName == "mission19" || Application.loadedLevelName == "LO_mission19")
            {missionNr =19;
            Flir_script.Apache =false;}
    if (Application.loadedLevelName == "mission20" || Application.loadedLevelName == "LO_mission20")
            {missionNr =20;
            Flir_script.Apache =false;}
   
    if (Application.loadedLevelName == "mission21" || Application.loadedLevelName == "LO_mission21")
            {missionNr =21;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission22" || Application.loadedLevelName == "LO_mission22")
            {missionNr =22;
            Flir_script.Apache =true;}
   if (Application.loadedLevelName == "mission23" || Application.loadedLevelName == "LO_mission23")
            {missionNr =23;
            Flir_script.Apache =true;}
   // Mission 24 also clears the three static GUI_target_switch marked flags, so values left by an
   // earlier level, such as mission 25, which sets them true, do not carry into this one.
   if (Application.loadedLevelName == "mission24" || Application.loadedLevelName == "LO_mission24")
            {missionNr =24;
            Flir_script.Apache =true;
            GUI_target_switch.target1_marked = false;
            GUI_target_switch.target2_marked = false;
            GUI_target_switch.target3_marked = false;}
   // Mission 25 sets all three target-marked flags to true at start, the opposite of mission 24;
   // missions that touch neither flag keep whatever the previous level left.
   if (Application.loadedLevelName == "mission25" || Application.loadedLevelName == "LO_mission25")
            {missionNr =25;
            Flir_script.Apache =true;
            GUI_target_switch.target1_marked = true;
            GUI_target_switch.target2_marked = true;
            GUI_target_switch.target3_marked = true;}
   if (Application.loadedLevelName == "mission26" || Application.loadedLevelName == "LO_mission26")
            {missionNr =26;
            Flir_script.Apache =true;}
   if (Application.loadedLevelName == "mission27" || Application.loadedLevelName == "LO_mission27")
            {missionNr =27;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission28" || Application.loadedLevelName == "LO_mission28")
            {missionNr =28;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission29" || Application.loadedLevelName == "LO_mission29")
            {missionNr =29;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission30" || Application.loadedLevelName == "LO_mission30")
            {missionNr =30;
            Flir_script.Apache =false;}
   if (Application.loadedLevelName == "mission31" || Application.loadedLevelName == "LO_mission31")
            {missionNr =31;
            Flir_script.Apache =false;}
     
    }
    /// <summary>
    /// Runs before Start and before the first Update, resetting the shared progress so each load of
    /// a level begins at waypoint 1 with nothing reached. Without this reset, static values from
    /// the previous mission would select a later target on the very first frame.
    /// </summary>
    void Awake()
    {                     
        // Turns off the GUILayout pass for OnGUI, so its Layout event is skipped; only
        // GUI.DrawTexture with explicit rectangles is used, which needs no layout.
        useGUILayout = false;
        waypoint1_reached = false;
        waypoint2_reached = false;
        // All five flags are cleared, including waypoint4_reached, which gates target5 in the
        // five-target missions.
        waypoint3_reached = false;         waypoint4_reached = false;
        waypoint5_reached = false;
        // Starting at 1 matches the first-target fallback at the end of each mission block, so the
        // first waypoint is shown from the first frame in third-person view.
        waypoint_nr = 1;

    }
    /// <summary>
    /// Each frame, chooses the target for the current mission and stores its screen position.
    /// Within a mission, branches are tested in the order of waypoints 2, 3, 4 and 5 where present,
    /// each needing both its waypoint_nr value and the previous reached flag. If none matches, a
    /// fallback projects the first target.
    /// </summary>
    void Update()
    {
      
//mission0              
    if(!helicopter_script.crashedHelicopter)
    {if (missionNr == 0)
          { if (waypoint1_reached && waypoint_nr == 2)
            {
                // Inner camera choice: third-person wins when inThird and inCockpit are both true.
                // If neither is true, nothing is assigned and screenPos keeps the previous frame's
                // value.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                // Both conditions must hold. For example, waypoint_nr 3 while waypoint2_reached is
                // still false skips this branch and the waypoint 4 branch, landing in the
                // fallback.
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                // This is the last numbered branch here. In the fallback that follows,
                // third-person view projects target only at waypoint_nr 1, while cockpit view
                // projects target for any waypoint_nr. So waypoint_nr 5 in mission 0 shows the
                // first target in the cockpit and assigns nothing in third-person view.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
        }
                                
        // Mission 1 uses the same four-target rules as mission 0; the blocks share no code, so a
        // change to one has to be made in each mission that should behave alike.
        if (missionNr == 1)            
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                // At waypoint_nr 2 with waypoint1_reached true, third-person view uses Camera.main
                // and cockpit view uses CockpitCamera, both on target2.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
           }
                      
     
 // Mission 2 follows the four-target rules with the unguarded fallback, so in cockpit view the
 // first target reappears whenever waypoint_nr and the reached flags disagree.
 if (missionNr == 2)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
           }
           
            // Mission 3 uses the four-target rules; the Apache flag its level sets in Start is not
            // read anywhere in this block.
            if (missionNr == 3)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                // Example: waypoint_nr 4 with waypoint3_reached true in cockpit view. inThird is
                // false, so CockpitCamera projects target4.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           } 
           
            // Mission 4 uses the four-target rules. If waypoint_nr is 2 but waypoint1_reached is
            // false, third-person view assigns nothing and cockpit view falls back to the first
            // target.
            if (missionNr == 4)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
           }
           // Mission 5 repeats the not-crashed condition in its own test; target selection follows
           // the four-target rules with the unguarded fallback.
           if(missionNr == 5&&(!helicopter_script.crashedHelicopter))
           { 
           if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
            
           }
           
     // Mission 6 wraps its fallback in a waypoint1_reached==false test. Once the first waypoint is
     // reached, a frame matching no numbered branch assigns nothing in either view instead of
     // projecting target. Inside that test, the braces bind the crash check to the third-person
     // if, so the cockpit else belongs to the view test.
     if (missionNr == 6)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                // With waypoint1_reached true and waypoint_nr 2, this branch is the only one that
                // can assign; the guarded fallback below never runs in that state.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
           }
           
            // Mission 7 adds a not-crashed test to every camera choice, including the numbered
            // branches. In each pair the braces keep the third-person if and its crash test
            // together, so the following else attaches to the view test and not to the crash test.
            if (missionNr == 7)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                // Without these braces, the else below would attach to the crash test, and cockpit
                // view would then be checked only when the helicopter had crashed.
                if (Flir_script.inThird)
                    {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);}
                else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                   {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);}
                else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);}
                else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           } 
           
             // Mission 8 uses the plain four-target rules with no extra crash or reached tests
             // inside the block.
             if (missionNr == 8)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           }  
           
            // Mission 9 has only two targets. waypoint_nr 2 with waypoint1_reached shows target2,
            // and every other state uses the fallback, which in cockpit view projects target even
            // at waypoint_nr 3 or higher.
            if (missionNr == 9)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                // This is the only numbered branch for mission 9, so target3 to target5 need not
                // be assigned in its level.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           }  
           
           // Mission 10 uses the four-target rules with the unguarded fallback.
           if (missionNr == 10)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                // Example: waypoint_nr 3 with waypoint2_reached true but waypoint1_reached false
                // still matches here, because this branch tests only the flag just before it.
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           }  
           
           // Mission 11 uses the four-target rules; only the earliest branch whose waypoint_nr and
           // flag both match is taken on each frame.
           if (missionNr == 11)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           }      
           
           
            // Mission 12 uses the four-target rules with the unguarded fallback.
            if (missionNr == 12)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           }    
           
           // Mission 13 uses the four-target rules; a waypoint_nr above 4 in third-person view
           // leaves screenPos unchanged.
           if (missionNr == 13)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           }  
           
            // Mission 14 uses the four-target rules with the unguarded fallback.
            if (missionNr == 14)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           }   
           
             // Mission 15 returns to the guarded fallback seen in mission 6: once
             // waypoint1_reached is true, an unmatched frame projects nothing, so a stale
             // screenPos stays on screen.
             if (missionNr == 15)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                // Example: waypoint_nr 2 with waypoint1_reached true in third-person view projects
                // target2 through Camera.main.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
           }
           
            // Mission 16 has three targets. waypoint_nr 4 matches no branch, and with
            // waypoint1_reached true the guarded fallback also skips, so that frame assigns
            // nothing.
            if (missionNr == 16)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                // This is the last numbered branch for mission 16; target4 and target5 are not
                // read by this block.
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
             
           }   
           
            // Mission 17 uses four targets with the guarded fallback.
            if (missionNr == 17)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                // Example: waypoint_nr 4 and waypoint3_reached true, in cockpit view, projects
                // target4 with CockpitCamera; the guarded fallback is not reached.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           }  
           
           // Mission 18 uses four targets with the guarded fallback.
           if (missionNr == 18)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           }    
           
            // Mission 19 uses four targets with the guarded fallback; with waypoint1_reached false
            // and waypoint_nr 1, third-person view shows target through Camera.main.
            if (missionNr == 19)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           } 
           
            // Mission 20 has five targets: an extra branch shows target5 when waypoint4_reached is
            // true and waypoint_nr is 5. The fallback is guarded by waypoint1_reached==false.
            if (missionNr == 20)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else if (waypoint4_reached && waypoint_nr == 5)
            {
                // Example: waypoint_nr 5 with waypoint4_reached true in cockpit view. The earlier
                // branches fail on waypoint_nr, so this one projects target5 through
                // CockpitCamera.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target5.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target5.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           } 
           
            // Mission 21 uses four targets with the guarded fallback.
            if (missionNr == 21)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                // A waypoint_nr of 5 in mission 21 matches nothing, and because waypoint1_reached
                // is true by then, the fallback also skips and screenPos is left unchanged.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           } 
           // Mission 22 has three targets with the guarded fallback, the same shape as mission 16.
           if (missionNr == 22)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                // waypoint_nr 2 with waypoint1_reached true selects target2; the camera follows
                // the same third-person-first order as every other block.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           } 
           
            // Mission 23 has five targets with the guarded fallback.
            if (missionNr == 23)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else if (waypoint4_reached && waypoint_nr == 5)
            {
                // Reached only when waypoint_nr is 5 and waypoint4_reached is true; target5 must
                // be set on this component for mission 23.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target5.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target5.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           } 
           // Mission 24 has four targets with the guarded fallback; its Start block also clears
           // the GUI_target_switch flags, which this block does not read.
           if (missionNr == 24)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                // Example: waypoint_nr 4 with waypoint3_reached true, in third-person view,
                // projects target4 through Camera.main.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           } 
           // Mission 25 has five targets with the guarded fallback.
           if (missionNr == 25)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else if (waypoint4_reached && waypoint_nr == 5)
            {
                // This is the fifth-target branch for mission 25; it is checked only after the
                // waypoint 2, 3 and 4 tests have failed.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target5.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target5.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           } 
           
            // Mission 26 has five targets with the guarded fallback, the same shape as missions 23
            // and 25.
            if (missionNr == 26)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else if (waypoint4_reached && waypoint_nr == 5)
            {
                // Example: waypoint_nr 5 and waypoint4_reached true in third-person view project
                // target5 with Camera.main.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target5.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target5.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           }
           
            // Mission 27 has four targets with the unguarded fallback, so cockpit view shows
            // target whenever the numbered branches fail, as in missions 0 to 4.
            if (missionNr == 27)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);

           } 
            
            // Mission 28 uses four targets with the unguarded fallback.
            if (missionNr == 28)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
           }
           // Mission 29 uses four targets with the unguarded fallback.
           if (missionNr == 29)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
        
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);

           } 
           
           
           // Mission 30 uses four targets with the unguarded fallback.
           if (missionNr == 30)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else 
            if (Flir_script.inThird && waypoint_nr == 1)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);
            else if (Flir_script.inCockpit)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position);
              
           } 
           // Mission 31 has five targets with the guarded fallback. The second closing brace that
           // ends this block also closes the not-crashed guard opened before mission 0.
           if (missionNr == 31)
           { if (waypoint1_reached && waypoint_nr == 2)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target2.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target2.position);
            }
            else if (waypoint2_reached && waypoint_nr == 3)
            {
                if (Flir_script.inThird)            
                    screenPos = Camera.main.WorldToScreenPoint(target3.position);
                else if (Flir_script.inCockpit)
                    screenPos = CockpitCamera.WorldToScreenPoint(target3.position);
            }
            else if (waypoint3_reached && waypoint_nr == 4)
            {
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target4.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target4.position);
            }
            else if (waypoint4_reached && waypoint_nr == 5)
            {
                // Example: waypoint_nr 5 with waypoint4_reached true, in cockpit view, projects
                // target5 through CockpitCamera.
                if (Flir_script.inThird)
                    screenPos = Camera.main.WorldToScreenPoint(target5.position);
                else if (Flir_script.inCockpit)            
                    screenPos = CockpitCamera.WorldToScreenPoint(target5.position);
            }
            else 
            if (waypoint1_reached==false)
            if (Flir_script.inThird && waypoint_nr == 1)
                {if(!helicopter_script.crashedHelicopter)
                    screenPos = Camera.main.WorldToScreenPoint(target.position);}
            else if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)                                 
                    screenPos = CockpitCamera.WorldToScreenPoint(target.position); 
           } }
    
    }

    /// <summary>
    /// Draws the marker at screenPos for each GUI event; the texture appears only during Repaint
    /// events. Nothing is drawn once Mission_complete or Mission_failed reports that the mission
    /// has ended.
    /// </summary>
    void OnGUI()
    {
        // This if covers the whole if/else-if below, so neither view draws after the mission ends.
        // Both views test the pause, so neither draws while the game is paused.
        if(!Mission_complete.missionComplete && !Mission_failed.missionFailed)
        if(Flir_script.inThird && !Pause_script.pauseValue)
        {
        
        // Draws only when x, y and z are all positive. z above 0 keeps points behind the camera
        // hidden, and x or y at or below 0 means off the left or bottom edge; points past the
        // right or top edge still pass and are drawn outside the visible area. OnGUI's y axis runs
        // down from the top, so with a height of 1080, screenPos.y 300 and yOffset 20, the
        // rectangle top is 760.
        if (!(screenPos.x <= 0) && !(screenPos.y <= 0) &&!(screenPos.z <= 0))
            {if(HUD_color.hudColor==1) GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), aTexture, ScaleMode.ScaleToFit, true, 0);
            else if(HUD_color.hudColor==2) GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), bTexture, ScaleMode.ScaleToFit, true, 0);
                            else GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), cTexture, ScaleMode.ScaleToFit, true, 0);}
        }
        else if(Flir_script.inCockpit && !Pause_script.pauseValue)
        {
         // Same visibility test and texture choice as the third-person branch. The 30 by 30
         // rectangle starts at the point's x and spans from 20 pixels above it to 10 below.
         // ScaleToFit with alpha blending and an imageAspect of 0 keeps the texture's own aspect
         // ratio inside that square.
         if (!(screenPos.x <= 0) && !(screenPos.y <= 0) &&!(screenPos.z <= 0))
            {if(HUD_color.hudColor==1) GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), aTexture, ScaleMode.ScaleToFit, true, 0);
            else if(HUD_color.hudColor==2) GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), bTexture, ScaleMode.ScaleToFit, true, 0);
                            else GUI.DrawTexture(new Rect(screenPos.x, Screen.height-screenPos.y-yOffset, 30, 30), cTexture, ScaleMode.ScaleToFit, true, 0);}

        }
        
    }

}
