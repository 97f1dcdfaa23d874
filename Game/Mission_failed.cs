/*
 * Watches the current mission, chosen by target_waypoint.missionNr, for its failure condition. On
 * the first hit it sets the static missionFailed latch and runs Delay to show the failed panel.
 * Missions with no block here, such as 0, 1 or 6, can never fail through this code. Delay shows
 * the panel, fades it, hides it after a wait and resets mission_complete to 0. While the panel is
 * up, a tap on it writes freeflight and loads the menu scene.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Mission_failed : MonoBehaviour
{
    public Texture2D GUI_missionFailed;
    static public bool missionFailed = false;
    public bool showGUI = default;
    public GameObject target;





    /// <summary>
    /// Clears the latch at scene start, because static fields keep their value across scene loads.
    /// It needs a GUITexture on this GameObject.
    /// </summary>
    public virtual void Awake()
    {
        useGUILayout = false;
        guiTexture.enabled = false;
        missionFailed = false;
        showGUI = false;
    }

    public virtual void Update()
    {
        // Only a press inside the visible panel counts, and it loads the menu scene whatever
        // lowRes holds.
        if (showGUI)
        {
            if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
            {
                missionFailed = true;
                if (GUI_guit.mission_GO != null)
                {
                    PlayerPrefs.SetInt("freeflight", 0);
                }
                else
                {
                    PlayerPrefs.SetInt("freeflight", 1);
                }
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

        if (!missionFailed)
        {
            // Mission 2 fails when trigger_landing_vip.splneno is still false and target's
            // renderer has been switched off. target must be assigned for this check.
            if (target_waypoint.missionNr == 2)
            {
                if (!trigger_landing_vip.splneno)
                {
                    if (target.renderer.enabled == false)
                    {
                        missionFailed = true;
                        StartCoroutine_Auto(Delay());
                    }
                }
            }
        }

        if (!missionFailed)
        {
            if (target_waypoint.missionNr == 3)
            {
                // Missions 3 and 4 fail once target compares equal to null, which for a Unity
                // object includes a destroyed target.
                if (target == null)
                {
                    missionFailed = true;
                    StartCoroutine_Auto(Delay());
                }
            }
        }

        if (!missionFailed)
        {
            if (target_waypoint.missionNr == 4)
            {
                if (target == null)
                {
                    missionFailed = true;
                    StartCoroutine_Auto(Delay());
                }
            }
        }

        if (!missionFailed)
        {
            if (target_waypoint.missionNr == 5)
            {
                // Mission 5 fails on Mission_failed_targets.friendly_fire, which that script sets
                // from the state of its enemy array.
                if (Mission_failed_targets.friendly_fire)
                {
                    missionFailed = true;
                    StartCoroutine_Auto(Delay());
                }
            }
        }

        if (!missionFailed)
        {
            if (target_waypoint.missionNr == 11)
            {
                // Mission 11 fails as soon as City_trigger.inTrigger is true.
                if (City_trigger.inTrigger)
                {
                    missionFailed = true;
                    StartCoroutine_Auto(Delay());
                }
            }
        }

        if (!missionFailed)
        {
            if (target_waypoint.missionNr == 17)
            {
                // Missions 17 to 19 fail when boat_collision.boat_lost turns true.
                if (boat_collision.boat_lost)
                {
                    missionFailed = true;
                    StartCoroutine_Auto(Delay());
                }
            }
        }

        if (!missionFailed)
        {
            if (target_waypoint.missionNr == 18)
            {
                if (boat_collision.boat_lost)
                {
                    missionFailed = true;
                    StartCoroutine_Auto(Delay());
                }
            }
        }

        if (!missionFailed)
        {
            if (target_waypoint.missionNr == 19)
            {
                if (boat_collision.boat_lost)
                {
                    missionFailed = true;
                    StartCoroutine_Auto(Delay());
                }
            }
        }

        // Here the latch is tested innermost instead of outermost, with the same effect: a loss
        // reported by either boat_collision or boat_collision1 fails mission 20 once.
        if (target_waypoint.missionNr == 20)
        {
            if (boat_collision.boat_lost || boat_collision1.boat_lost)
            {
                if (!missionFailed)
                {
                    missionFailed = true;
                    StartCoroutine_Auto(Delay());
                }
            }
        }

        if (!missionFailed)
        {
            if (target_waypoint.missionNr == 26)
            {
                // Mission 26 reuses friendly_fire. For this mission, Mission_failed_targets sets
                // it when its first four enemies are all gone.
                if (Mission_failed_targets.friendly_fire)
                {
                    missionFailed = true;
                    StartCoroutine_Auto(Delay());
                }
            }
        }

        if (!missionFailed)
        {
            if (target_waypoint.missionNr == 28)
            {
                // Mission 28 fails when radar_trigger.spotted is true.
                if (radar_trigger.spotted)
                {
                    missionFailed = true;
                    StartCoroutine_Auto(Delay());
                }
            }
        }
    }

    /// <summary>
    /// Runs the same sequence as the completion panel, but holds for 7 s: after 2 s the sound plays
    /// and the panel appears, and Fade(1, 0, 2) takes 8 s. The panel is hidden about 17 s after the
    /// failure, and mission_complete is reset to 0.
    /// </summary>
    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(2);
        audio.Play();
        guiTexture.enabled = true;
        guiTexture.texture = GUI_missionFailed;
        showGUI = true;
        yield return StartCoroutine_Auto(Fade(1f, 0, 2f));
        yield return null;
        yield return new WaitForSeconds(7);
        guiTexture.enabled = false;
        showGUI = false;
        PlayerPrefs.SetInt("mission_complete", 0);
        yield return null;
    }

    /// <summary>
    /// t advances by deltaTime × 0.25 / duration, so duration 2 gives an 8 s alpha ramp from
    /// startLevel toward endLevel, and the RGB is kept.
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

}
