/*
 * Watches the current mission, chosen by target_waypoint.missionNr, for its
 * Complete_mission_N.complete flag while helicopter_script.crashedHelicopter is false. On a win it
 * records the result in PlayerPrefs and runs Delay to show the completion panel. The static
 * missionComplete flag is a latch shared by Update, the tap handler and OnApplicationQuit. Awake
 * clears it, the first recorded win sets it, and after that no block fires again in this scene.
 * Delay shows the panel, waits for Fade, then hides it. While the panel is shown, a tap on it
 * writes freeflight and loads the menu scene.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Mission_complete : MonoBehaviour
{
    /// <summary>
    /// Delay puts this texture on this object's GUITexture when the panel appears.
    /// </summary>
    public Texture2D guiComplete;
    public AudioClip audioBeep;
    /// <summary>
    /// Static latch. It is set by the first recorded win and again by a tap, and it is cleared only
    /// in Awake. Static fields keep their value across scene loads, which is why Awake must reset
    /// it.
    /// </summary>
    static public bool missionComplete = false;
    static public System.Int32 levelNumber = 0;
    /// <summary>
    /// True only while Delay has the panel up. Update ignores clicks unless this is set.
    /// </summary>
    public bool showGUI = default;
    public GameObject reklama;





    public virtual void Start()
    {
    }

    /// <summary>
    /// Resets state at scene start, so a latch left true by an earlier scene cannot block this
    /// scene's win. It needs a GUITexture on the same GameObject, which stays hidden until Delay
    /// shows it.
    /// </summary>
    public virtual void Awake()
    {
        useGUILayout = false;
        missionComplete = false;
        guiTexture.enabled = false;
        showGUI = false;
    }

    /// <summary>
    /// Each frame, first handles a tap on a visible panel, then runs one completion check per
    /// mission number from 0 to 31. Only the check that matches target_waypoint.missionNr can act.
    /// </summary>
    public virtual void Update()
    {
        if (showGUI)
        {
            // GetMouseButtonDown(0) is true only on the frame the primary button goes down, and
            // HitTest checks that the pointer is inside the panel's screen rectangle. A held
            // button or a tap elsewhere does nothing.
            if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
            {
                missionComplete = true;
                // freeflight is written as 0 when GUI_guit.mission_GO holds a reference and as 1
                // when it is null. It is written before the scene switch, so the next scene can
                // read it from PlayerPrefs.
                if (GUI_guit.mission_GO != null)
                {
                    PlayerPrefs.SetInt("freeflight", 0);
                }
                else
                {
                    PlayerPrefs.SetInt("freeflight", 1);
                }
                // Both branches load temp_scene_menu, so lowRes does not change which scene
                // follows a tap.
                if (Resolution_script.lowRes)
                {
                    Application.LoadLevel("temp_scene_menu");
                }
                else
                {
                    Application.LoadLevel("temp_scene_menu");
                }
            }
        }


        // Every block below has the same shape, with its own index n. Worked trace for n = 0:
        // missionNr is 0, Complete_mission_0.complete turns true, the helicopter is intact and the
        // latch is clear. So mission_complete becomes 0, level0 becomes 1, the latch is set and
        // Delay starts once.
        if (target_waypoint.missionNr == 0)
        {
            if (Complete_mission_0.complete)
            {
                // While the helicopter has crashed the win is not recorded. The check runs again
                // every frame while the goal flag stays true.
                if (helicopter_script.crashedHelicopter == false)
                {
                    // Without this latch the block would run again every frame while complete
                    // stays true, starting another Delay and rewriting the keys each time.
                    if (!missionComplete)
                    {
                        // For mission 0 this value is the same 0 that Delay writes at its end, so
                        // a stored 0 alone cannot tell a mission 0 win from a reset.
                        PlayerPrefs.SetInt("mission_complete", 0);
                        // These scripts only ever set a levelN flag to 1 and never back to 0, so
                        // PlayerPrefs keeps it across sessions.
                        PlayerPrefs.SetInt("level0", 1);
                        missionComplete = true;
                        // Delay runs on this MonoBehaviour, so deactivating or destroying the
                        // GameObject stops it part-way and leaves the panel in whatever state it
                        // had reached.
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Only one block can match in a frame, because missionNr has a single value. Mission 1
        // stores mission_complete 1 and sets level1.
        if (target_waypoint.missionNr == 1)
        {
            if (Complete_mission_1.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 1);
                        PlayerPrefs.SetInt("level1", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 2: on the first frame with the goal met and no crash, it records 2 and level2,
        // then starts Delay.
        if (target_waypoint.missionNr == 2)
        {
            if (Complete_mission_2.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 2);
                        PlayerPrefs.SetInt("level2", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 3 records 3 and level3. Because the latch is static, a later true flag in this
        // scene changes nothing.
        if (target_waypoint.missionNr == 3)
        {
            if (Complete_mission_3.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 3);
                        PlayerPrefs.SetInt("level3", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 4: once recorded, mission_complete stays 4 until Delay's closing reset to 0
        // about 24 s later.
        if (target_waypoint.missionNr == 4)
        {
            if (Complete_mission_4.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 4);
                        PlayerPrefs.SetInt("level4", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 5 needs Complete_mission_5.complete and an intact helicopter before it saves 5
        // and level5.
        if (target_waypoint.missionNr == 5)
        {
            if (Complete_mission_5.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 5);
                        PlayerPrefs.SetInt("level5", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 6 writes 6 and level6. As in every block, the crash flag is checked before the
        // latch.
        if (target_waypoint.missionNr == 6)
        {
            if (Complete_mission_6.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 6);
                        PlayerPrefs.SetInt("level6", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 7 records 7 and level7 on the first frame that all three conditions hold.
        if (target_waypoint.missionNr == 7)
        {
            if (Complete_mission_7.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 7);
                        PlayerPrefs.SetInt("level7", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 8 follows the same pattern, using the key level8.
        if (target_waypoint.missionNr == 8)
        {
            if (Complete_mission_8.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 8);
                        PlayerPrefs.SetInt("level8", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 9 stores mission_complete 9 and sets level9 to 1.
        if (target_waypoint.missionNr == 9)
        {
            if (Complete_mission_9.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 9);
                        PlayerPrefs.SetInt("level9", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 10: the number stored in mission_complete equals the mission index, as it does
        // in every block.
        if (target_waypoint.missionNr == 10)
        {
            if (Complete_mission_10.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 10);
                        PlayerPrefs.SetInt("level10", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 11 saves 11 and level11 on a win without a crash.
        if (target_waypoint.missionNr == 11)
        {
            if (Complete_mission_11.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 11);
                        PlayerPrefs.SetInt("level11", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 12 uses Complete_mission_12.complete and the key level12.
        if (target_waypoint.missionNr == 12)
        {
            if (Complete_mission_12.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 12);
                        PlayerPrefs.SetInt("level12", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 13 records 13 and level13, then hands the panel over to Delay.
        if (target_waypoint.missionNr == 13)
        {
            if (Complete_mission_13.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 13);
                        PlayerPrefs.SetInt("level13", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 14 stores 14 and sets level14 to 1 once.
        if (target_waypoint.missionNr == 14)
        {
            if (Complete_mission_14.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 14);
                        PlayerPrefs.SetInt("level14", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 15: a crash blocks the save of 15 and level15 even when the goal flag is true.
        if (target_waypoint.missionNr == 15)
        {
            if (Complete_mission_15.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 15);
                        PlayerPrefs.SetInt("level15", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 16 writes 16 and level16 on the first qualifying frame.
        if (target_waypoint.missionNr == 16)
        {
            if (Complete_mission_16.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 16);
                        PlayerPrefs.SetInt("level16", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 17 follows the same pattern, with the key level17.
        if (target_waypoint.missionNr == 17)
        {
            if (Complete_mission_17.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 17);
                        PlayerPrefs.SetInt("level17", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 18 stores 18 and sets level18.
        if (target_waypoint.missionNr == 18)
        {
            if (Complete_mission_18.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 18);
                        PlayerPrefs.SetInt("level18", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 19 records 19 and level19, then starts Delay.
        if (target_waypoint.missionNr == 19)
        {
            if (Complete_mission_19.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 19);
                        PlayerPrefs.SetInt("level19", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 20 uses Complete_mission_20.complete and saves 20 and level20.
        if (target_waypoint.missionNr == 20)
        {
            if (Complete_mission_20.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 20);
                        PlayerPrefs.SetInt("level20", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 21 writes 21 and level21 once per scene, because of the latch.
        if (target_waypoint.missionNr == 21)
        {
            if (Complete_mission_21.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 21);
                        PlayerPrefs.SetInt("level21", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 22 stores 22 and sets level22 to 1.
        if (target_waypoint.missionNr == 22)
        {
            if (Complete_mission_22.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 22);
                        PlayerPrefs.SetInt("level22", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 23 saves 23 and level23 on a win without a crash.
        if (target_waypoint.missionNr == 23)
        {
            if (Complete_mission_23.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 23);
                        PlayerPrefs.SetInt("level23", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 24 records 24 and level24.
        if (target_waypoint.missionNr == 24)
        {
            if (Complete_mission_24.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 24);
                        PlayerPrefs.SetInt("level24", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 25 follows the same pattern, with the key level25.
        if (target_waypoint.missionNr == 25)
        {
            if (Complete_mission_25.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 25);
                        PlayerPrefs.SetInt("level25", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 26 writes 26 and level26 once its goal flag is true.
        if (target_waypoint.missionNr == 26)
        {
            if (Complete_mission_26.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 26);
                        PlayerPrefs.SetInt("level26", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 27 stores 27 and sets level27.
        if (target_waypoint.missionNr == 27)
        {
            if (Complete_mission_27.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 27);
                        PlayerPrefs.SetInt("level27", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 28 saves 28 and level28 on the first qualifying frame.
        if (target_waypoint.missionNr == 28)
        {
            if (Complete_mission_28.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 28);
                        PlayerPrefs.SetInt("level28", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 29 records 29 and level29.
        if (target_waypoint.missionNr == 29)
        {
            if (Complete_mission_29.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 29);
                        PlayerPrefs.SetInt("level29", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 30 uses Complete_mission_30.complete and the key level30.
        if (target_waypoint.missionNr == 30)
        {
            if (Complete_mission_30.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 30);
                        PlayerPrefs.SetInt("level30", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        // Mission 31 is the highest index checked. A missionNr above 31 matches no block, so
        // nothing is recorded for it.
        if (target_waypoint.missionNr == 31)
        {
            if (Complete_mission_31.complete)
            {
                if (helicopter_script.crashedHelicopter == false)
                {
                    if (!missionComplete)
                    {
                        PlayerPrefs.SetInt("mission_complete", 31);
                        PlayerPrefs.SetInt("level31", 1);
                        missionComplete = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Timeline: 2 s after the win, the AudioSource plays and the panel appears at full alpha with
    /// taps enabled. Fade(1, 0, 2) then takes 8 s to bring the alpha close to 0. After one more
    /// frame and a 14 s wait, the panel is hidden, taps stop working and mission_complete is reset
    /// to 0, about 24 s after the win. WaitForSeconds uses scaled time, so the sequence stalls
    /// while Time.timeScale is 0.
    /// </summary>
    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(2);
        // audio is the AudioSource on this GameObject, and it plays whatever clip that source
        // holds.
        audio.Play();
        guiTexture.enabled = true;
        guiTexture.texture = guiComplete;
        // From here until the 14 s wait ends, a tap on the panel loads the menu, even while the
        // panel is still fading.
        showGUI = true;
        // Yielding on the started coroutine makes Delay wait until Fade's loop has finished before
        // the 14 s wait begins.
        yield return StartCoroutine_Auto(Fade(1f, 0, 2f));
        yield return null;
        yield return new WaitForSeconds(14);
        guiTexture.enabled = false;
        showGUI = false;
        // The mission number saved on a win is overwritten with 0 here. OnApplicationQuit may
        // write it back.
        PlayerPrefs.SetInt("mission_complete", 0);
        yield return null;
    }

    /// <summary>
    /// Moves the panel's alpha from startLevel to endLevel and keeps its RGB. Each frame t grows by
    /// deltaTime × 0.25 / duration, so the fade lasts 4 × duration seconds: duration 2 gives a
    /// speed of 0.125, and t reaches 1 after 8 s. The alpha is written before t advances, so the
    /// first frame shows startLevel and the loop ends without writing endLevel itself. A duration
    /// of 0 gives an infinite speed, so the loop ends after one frame.
    /// </summary>
    public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
    {
        float speed = 0.25f / duration;
        float t = 0;
        while (t < 1f)
        {
            guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, Mathf.Lerp(startLevel, endLevel, t));
            yield return null;
            t += Time.deltaTime * speed;
        }
    }

    /// <summary>
    /// On quit, if the latch is set, mission_complete is written back as the current missionNr for
    /// any value from 0 to 31. Other values leave the key as it is. Example: mission 5 is won,
    /// Delay finishes and resets the key to 0, and the player quits. The latch is still set, so the
    /// key becomes 5 again.
    /// </summary>
    public virtual void OnApplicationQuit()
    {
        if (missionComplete)
        {
            if (target_waypoint.missionNr == 0)
            {
                PlayerPrefs.SetInt("mission_complete", 0);
            }
            else if (target_waypoint.missionNr == 1)
            {
                PlayerPrefs.SetInt("mission_complete", 1);
            }
            else if (target_waypoint.missionNr == 2)
            {
                PlayerPrefs.SetInt("mission_complete", 2);
            }
            else if (target_waypoint.missionNr == 3)
            {
                PlayerPrefs.SetInt("mission_complete", 3);
            }
            else if (target_waypoint.missionNr == 4)
            {
                PlayerPrefs.SetInt("mission_complete", 4);
            }
            else if (target_waypoint.missionNr == 5)
            {
                PlayerPrefs.SetInt("mission_complete", 5);
            }
            else if (target_waypoint.missionNr == 6)
            {
                PlayerPrefs.SetInt("mission_complete", 6);
            }
            else if (target_waypoint.missionNr == 7)
            {
                PlayerPrefs.SetInt("mission_complete", 7);
            }
            else if (target_waypoint.missionNr == 8)
            {
                PlayerPrefs.SetInt("mission_complete", 8);
            }
            else if (target_waypoint.missionNr == 9)
            {
                PlayerPrefs.SetInt("mission_complete", 9);
            }
            else if (target_waypoint.missionNr == 10)
            {
                PlayerPrefs.SetInt("mission_complete", 10);
            }
            else if (target_waypoint.missionNr == 11)
            {
                PlayerPrefs.SetInt("mission_complete", 11);
            }
            else if (target_waypoint.missionNr == 12)
            {
                PlayerPrefs.SetInt("mission_complete", 12);
            }
            else if (target_waypoint.missionNr == 13)
            {
                PlayerPrefs.SetInt("mission_complete", 13);
            }
            else if (target_waypoint.missionNr == 14)
            {
                PlayerPrefs.SetInt("mission_complete", 14);
            }
            else if (target_waypoint.missionNr == 15)
            {
                PlayerPrefs.SetInt("mission_complete", 15);
            }
            else if (target_waypoint.missionNr == 16)
            {
                PlayerPrefs.SetInt("mission_complete", 16);
            }
            else if (target_waypoint.missionNr == 17)
            {
                PlayerPrefs.SetInt("mission_complete", 17);
            }
            else if (target_waypoint.missionNr == 18)
            {
                PlayerPrefs.SetInt("mission_complete", 18);
            }
            else if (target_waypoint.missionNr == 19)
            {
                PlayerPrefs.SetInt("mission_complete", 19);
            }
            else if (target_waypoint.missionNr == 20)
            {
                PlayerPrefs.SetInt("mission_complete", 20);
            }
            else if (target_waypoint.missionNr == 21)
            {
                PlayerPrefs.SetInt("mission_complete", 21);
            }
            else if (target_waypoint.missionNr == 22)
            {
                PlayerPrefs.SetInt("mission_complete", 22);
            }
            else if (target_waypoint.missionNr == 23)
            {
                PlayerPrefs.SetInt("mission_complete", 23);
            }
            else if (target_waypoint.missionNr == 24)
            {
                PlayerPrefs.SetInt("mission_complete", 24);
            }
            else if (target_waypoint.missionNr == 25)
            {
                PlayerPrefs.SetInt("mission_complete", 25);
            }
            else if (target_waypoint.missionNr == 26)
            {
                PlayerPrefs.SetInt("mission_complete", 26);
            }
            else if (target_waypoint.missionNr == 27)
            {
                PlayerPrefs.SetInt("mission_complete", 27);
            }
            else if (target_waypoint.missionNr == 28)
            {
                PlayerPrefs.SetInt("mission_complete", 28);
            }
            else if (target_waypoint.missionNr == 29)
            {
                PlayerPrefs.SetInt("mission_complete", 29);
            }
            else if (target_waypoint.missionNr == 30)
            {
                PlayerPrefs.SetInt("mission_complete", 30);
            }
            else if (target_waypoint.missionNr == 31)
            {
                PlayerPrefs.SetInt("mission_complete", 31);
            }
        }
    }

}
