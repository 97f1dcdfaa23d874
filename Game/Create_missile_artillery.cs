/*
 * Runs a fire button whose projectile spawns high above the locked target rather than at the
 * helicopter. It mirrors the missile button: Awake picks a count from the stored vehicle key, and
 * Start sizes the button for each screen width. Update reacts to pause, lock-on and touches,
 * spawning at target_helfires.targetPos raised by 2500 units. Its statics are separate from the
 * missile button's, so the two counts run independently.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Create_missile_artillery : MonoBehaviour
{
    public GameObject projectile;
    public Texture2D helfireBtn;
    public Texture2D helfireBtn_gray;
    public Texture2D helfireBtn_none;
    [NonSerialized]
    public static int helfire_number;
    public GameObject playerHelicopter;
    public Vector3 position;
    [NonSerialized]
    public static bool justFired;
    public GUISkin cockpitSkin;
    [NonSerialized]
    public static int default_amount;

    public virtual void Start()
    {
        // All widths over 2000 share one 184×130 size, with no separate case for 2732.
        if (Screen.width > 2000)
        {
            Rect pixelInset = guiTexture.pixelInset;
            pixelInset.width = 184;
            guiTexture.pixelInset = pixelInset;
            Rect pixelInset2 = guiTexture.pixelInset;
            pixelInset2.height = 130;
            guiTexture.pixelInset = pixelInset2;
        }
        else if (Screen.width == 1920)
        {
            // The 1136 layout scaled by 1.69: -19 → -32.11, -43 → -72.67, and 110×75 →
            // 185.9×126.75.
            Rect pixelInset3 = guiTexture.pixelInset;
            pixelInset3.x = -32.11f;
            guiTexture.pixelInset = pixelInset3;
            Rect pixelInset4 = guiTexture.pixelInset;
            pixelInset4.y = -72.67f;
            guiTexture.pixelInset = pixelInset4;
            Rect pixelInset5 = guiTexture.pixelInset;
            pixelInset5.width = 185.9f;
            guiTexture.pixelInset = pixelInset5;
            Rect pixelInset6 = guiTexture.pixelInset;
            pixelInset6.height = 126.75f;
            guiTexture.pixelInset = pixelInset6;
        }
        else if (Screen.width == 1334)
        {
            // Scaled by 1.17 from the 1136 layout, so -43 becomes -50.31.
            Rect pixelInset7 = guiTexture.pixelInset;
            pixelInset7.x = -22.23f;
            guiTexture.pixelInset = pixelInset7;
            Rect pixelInset8 = guiTexture.pixelInset;
            pixelInset8.y = -50.31f;
            guiTexture.pixelInset = pixelInset8;
            Rect pixelInset9 = guiTexture.pixelInset;
            pixelInset9.width = 128.7f;
            guiTexture.pixelInset = pixelInset9;
            Rect pixelInset10 = guiTexture.pixelInset;
            pixelInset10.height = 87.75f;
            guiTexture.pixelInset = pixelInset10;
        }
        else if (Screen.width == 1136)
        {
            Rect pixelInset11 = guiTexture.pixelInset;
            pixelInset11.x = -19;
            guiTexture.pixelInset = pixelInset11;
            Rect pixelInset12 = guiTexture.pixelInset;
            pixelInset12.y = -43;
            guiTexture.pixelInset = pixelInset12;
            Rect pixelInset13 = guiTexture.pixelInset;
            pixelInset13.width = 110;
            guiTexture.pixelInset = pixelInset13;
            Rect pixelInset14 = guiTexture.pixelInset;
            pixelInset14.height = 75;
            guiTexture.pixelInset = pixelInset14;
        }
        else if (Screen.width == 960)
        {
            // Width 960 sets only the size and leaves the offset from the inspector.
            Rect pixelInset15 = guiTexture.pixelInset;
            pixelInset15.width = 110;
            guiTexture.pixelInset = pixelInset15;
            Rect pixelInset16 = guiTexture.pixelInset;
            pixelInset16.height = 75;
            guiTexture.pixelInset = pixelInset16;
        }
        else
        {
            // The fallback size is 92×65, slightly different from the missile button's 93×64.
            Rect pixelInset17 = guiTexture.pixelInset;
            pixelInset17.width = 92;
            guiTexture.pixelInset = pixelInset17;
            Rect pixelInset18 = guiTexture.pixelInset;
            pixelInset18.height = 65;
            guiTexture.pixelInset = pixelInset18;
        }
    }

    public virtual void Awake()
    {
        // The lookup matches the missile button except that the fourth key gets 20 and there is no
        // fifth key, so that choice falls to the default 8.
        if (PlayerPrefs.GetString("vehicle") == "apache")
        {
            helfire_number = 8;
        }
        else if (PlayerPrefs.GetString("vehicle") == "mi24")
        {
            helfire_number = 4;
        }
        else if (PlayerPrefs.GetString("vehicle") == "ka50")
        {
            helfire_number = 12;
        }
        else if (PlayerPrefs.GetString("vehicle") == "kiowa")
        {
            helfire_number = 20;
        }
        else
        {
            helfire_number = 8;
        }

        default_amount = helfire_number;
        playerHelicopter = GameObject.Find("player_Helicopter");
        justFired = false;
        guiTexture.texture = helfireBtn_none;
        guiTexture.enabled = true;
    }

    public virtual void Update()
    {
        if (!Pause_script.pauseValue)
        {
            if (target_helfires.locked)
            {
                guiTexture.enabled = true;
                guiTexture.texture = helfireBtn;
                // At zero remaining, the armed texture still shows but firing stops.
                if (helfire_number > 0)
                {
                    foreach (Touch touch in Input.touches)
                    {
                        // Only touches that begin inside the button this frame count.
                        if (touch.phase != TouchPhase.Began || !guiTexture.HitTest(touch.position))
                        {
                            continue;
                        }

                        position = new Vector3(1f, -5f, 15.5f);
                        if (!justFired)
                        {
                            // The count drops on any accepted touch while justFired is false,
                            // before the target checks below.
                            helfire_number--;
                        }

                        if (target_helfires.mytargets.Length > 0 && !justFired)
                        {
                            // With a null targetPos nothing spawns, yet the sound plays and
                            // justFired is still set.
                            if (target_helfires.targetPos != null)
                            {
                                // For example, a target at (10, 5, -30) gives a spawn point of
                                // (10, 2505, -30).
                                float spawnX = target_helfires.targetPos.position.x;
                                float spawnY = target_helfires.targetPos.position.y + 2500f;
                                Vector3 targetPosition = target_helfires.targetPos.position;
                                Vector3 spawnPosition = new Vector3(spawnX, spawnY, targetPosition.z);
                                // The rotation comes from the helicopter, not from the target.
                                Instantiate(projectile, spawnPosition, playerHelicopter.transform.rotation);
                            }

                            audio.Play();
                            // This blocks further shots, and only Awake in this class clears it.
                            justFired = true;
                        }
                    }
                }
            }
            else
            {
                // Without a lock, the button stays visible with the no-target texture.
                guiTexture.enabled = true;
                guiTexture.texture = helfireBtn_none;
            }
        }
        else
        {
            guiTexture.enabled = false;
        }
    }

    public virtual IEnumerator JustFiredHelfire()
    {
        // As a coroutine, sets justFired after 1.5 s.
        yield return new WaitForSeconds(1.5f);

        justFired = true;
        yield return null;
    }
}
