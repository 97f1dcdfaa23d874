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
        if (Screen.width > 2000)
        {
            int num = 184;
            Rect pixelInset = guiTexture.pixelInset;
            pixelInset.width = num;
            guiTexture.pixelInset = pixelInset;
            int num2 = 130;
            Rect pixelInset2 = guiTexture.pixelInset;
            pixelInset2.height = num2;
            guiTexture.pixelInset = pixelInset2;
        }
        else if (Screen.width == 1920)
        {
            float num3 = -32.11f;
            Rect pixelInset3 = guiTexture.pixelInset;
            pixelInset3.x = num3;
            guiTexture.pixelInset = pixelInset3;
            float num4 = -72.67f;
            Rect pixelInset4 = guiTexture.pixelInset;
            pixelInset4.y = num4;
            guiTexture.pixelInset = pixelInset4;
            float num5 = 185.9f;
            Rect pixelInset5 = guiTexture.pixelInset;
            pixelInset5.width = num5;
            guiTexture.pixelInset = pixelInset5;
            float num6 = 126.75f;
            Rect pixelInset6 = guiTexture.pixelInset;
            pixelInset6.height = num6;
            guiTexture.pixelInset = pixelInset6;
        }
        else if (Screen.width == 1334)
        {
            float num7 = -22.23f;
            Rect pixelInset7 = guiTexture.pixelInset;
            pixelInset7.x = num7;
            guiTexture.pixelInset = pixelInset7;
            float num8 = -50.31f;
            Rect pixelInset8 = guiTexture.pixelInset;
            pixelInset8.y = num8;
            guiTexture.pixelInset = pixelInset8;
            float num9 = 128.7f;
            Rect pixelInset9 = guiTexture.pixelInset;
            pixelInset9.width = num9;
            guiTexture.pixelInset = pixelInset9;
            float num10 = 87.75f;
            Rect pixelInset10 = guiTexture.pixelInset;
            pixelInset10.height = num10;
            guiTexture.pixelInset = pixelInset10;
        }
        else if (Screen.width == 1136)
        {
            int num11 = -19;
            Rect pixelInset11 = guiTexture.pixelInset;
            pixelInset11.x = num11;
            guiTexture.pixelInset = pixelInset11;
            int num12 = -43;
            Rect pixelInset12 = guiTexture.pixelInset;
            pixelInset12.y = num12;
            guiTexture.pixelInset = pixelInset12;
            int num13 = 110;
            Rect pixelInset13 = guiTexture.pixelInset;
            pixelInset13.width = num13;
            guiTexture.pixelInset = pixelInset13;
            int num14 = 75;
            Rect pixelInset14 = guiTexture.pixelInset;
            pixelInset14.height = num14;
            guiTexture.pixelInset = pixelInset14;
        }
        else if (Screen.width == 960)
        {
            int num15 = 110;
            Rect pixelInset15 = guiTexture.pixelInset;
            pixelInset15.width = num15;
            guiTexture.pixelInset = pixelInset15;
            int num16 = 75;
            Rect pixelInset16 = guiTexture.pixelInset;
            pixelInset16.height = num16;
            guiTexture.pixelInset = pixelInset16;
        }
        else
        {
            int num17 = 92;
            Rect pixelInset17 = guiTexture.pixelInset;
            pixelInset17.width = num17;
            guiTexture.pixelInset = pixelInset17;
            int num18 = 65;
            Rect pixelInset18 = guiTexture.pixelInset;
            pixelInset18.height = num18;
            guiTexture.pixelInset = pixelInset18;
        }
    }

    public virtual void Awake()
    {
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
                if (helfire_number > 0)
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if (touch.phase != TouchPhase.Began || !guiTexture.HitTest(touch.position))
                        {
                            continue;
                        }

                        position = new Vector3(1f, -5f, 15.5f);
                        if (!justFired)
                        {
                            helfire_number--;
                        }

                        if (target_helfires.mytargets.Length > 0 && !justFired)
                        {
                            if (target_helfires.targetPos != null)
                            {
                                float spawnX = target_helfires.targetPos.position.x;
                                float spawnY = target_helfires.targetPos.position.y + 2500f;
                                Vector3 targetPosition = target_helfires.targetPos.position;
                                Vector3 spawnPosition = new Vector3(spawnX, spawnY, targetPosition.z);
                                Instantiate(projectile, spawnPosition, playerHelicopter.transform.rotation);
                            }

                            audio.Play();
                            justFired = true;
                        }
                    }
                }
            }
            else
            {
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
        yield return new WaitForSeconds(1.5f);

        justFired = true;
        yield return null;
    }
}
