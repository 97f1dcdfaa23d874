using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Create_missile : MonoBehaviour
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
            if (Screen.width == 2732)
            {
                float num = 251.1f;
                Rect pixelInset = guiTexture.pixelInset;
                pixelInset.width = num;
                guiTexture.pixelInset = pixelInset;
                float num2 = 172.8f;
                Rect pixelInset2 = guiTexture.pixelInset;
                pixelInset2.height = num2;
                guiTexture.pixelInset = pixelInset2;
            }
            else
            {
                int num3 = 186;
                Rect pixelInset3 = guiTexture.pixelInset;
                pixelInset3.width = num3;
                guiTexture.pixelInset = pixelInset3;
                int num4 = 128;
                Rect pixelInset4 = guiTexture.pixelInset;
                pixelInset4.height = num4;
                guiTexture.pixelInset = pixelInset4;
            }
        }
        else if (Screen.width == 1920)
        {
            float num5 = -32.11f;
            Rect pixelInset5 = guiTexture.pixelInset;
            pixelInset5.x = num5;
            guiTexture.pixelInset = pixelInset5;
            float num6 = 20.28f;
            Rect pixelInset6 = guiTexture.pixelInset;
            pixelInset6.y = num6;
            guiTexture.pixelInset = pixelInset6;
            float num7 = 185.9f;
            Rect pixelInset7 = guiTexture.pixelInset;
            pixelInset7.width = num7;
            guiTexture.pixelInset = pixelInset7;
            float num8 = 126.75f;
            Rect pixelInset8 = guiTexture.pixelInset;
            pixelInset8.height = num8;
            guiTexture.pixelInset = pixelInset8;
        }
        else if (Screen.width == 1334)
        {
            float num9 = -22.23f;
            Rect pixelInset9 = guiTexture.pixelInset;
            pixelInset9.x = num9;
            guiTexture.pixelInset = pixelInset9;
            float num10 = 14.04f;
            Rect pixelInset10 = guiTexture.pixelInset;
            pixelInset10.y = num10;
            guiTexture.pixelInset = pixelInset10;
            float num11 = 128.7f;
            Rect pixelInset11 = guiTexture.pixelInset;
            pixelInset11.width = num11;
            guiTexture.pixelInset = pixelInset11;
            float num12 = 87.75f;
            Rect pixelInset12 = guiTexture.pixelInset;
            pixelInset12.height = num12;
            guiTexture.pixelInset = pixelInset12;
        }
        else if (Screen.width == 1136)
        {
            int num13 = -19;
            Rect pixelInset13 = guiTexture.pixelInset;
            pixelInset13.x = num13;
            guiTexture.pixelInset = pixelInset13;
            int num14 = 12;
            Rect pixelInset14 = guiTexture.pixelInset;
            pixelInset14.y = num14;
            guiTexture.pixelInset = pixelInset14;
            int num15 = 110;
            Rect pixelInset15 = guiTexture.pixelInset;
            pixelInset15.width = num15;
            guiTexture.pixelInset = pixelInset15;
            int num16 = 75;
            Rect pixelInset16 = guiTexture.pixelInset;
            pixelInset16.height = num16;
            guiTexture.pixelInset = pixelInset16;
        }
        else if (Screen.width == 960)
        {
            int num17 = 110;
            Rect pixelInset17 = guiTexture.pixelInset;
            pixelInset17.width = num17;
            guiTexture.pixelInset = pixelInset17;
            int num18 = 75;
            Rect pixelInset18 = guiTexture.pixelInset;
            pixelInset18.height = num18;
            guiTexture.pixelInset = pixelInset18;
        }
        else
        {
            int num19 = 93;
            Rect pixelInset19 = guiTexture.pixelInset;
            pixelInset19.width = num19;
            guiTexture.pixelInset = pixelInset19;
            int num20 = 64;
            Rect pixelInset20 = guiTexture.pixelInset;
            pixelInset20.height = num20;
            guiTexture.pixelInset = pixelInset20;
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
            helfire_number = 2;
        }
        else if (PlayerPrefs.GetString("vehicle") == "tiger")
        {
            helfire_number = 4;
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
                            Instantiate(projectile, playerHelicopter.transform.position, playerHelicopter.transform.rotation);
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
