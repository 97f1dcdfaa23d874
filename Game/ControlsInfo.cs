using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ControlsInfo : MonoBehaviour
{
    public Texture2D guiFreeFlight;
    public Texture2D guiFreeFlight_tapped;
    [NonSerialized]
    public static bool flyTutorial;
    [NonSerialized]
    public static bool freeflight;
    [NonSerialized]
    public static bool apache_tutorial;
    public GameObject GUI_apache_tutorial;

    public virtual void Start()
    {
        float width = guiTexture.pixelInset.width;
        float height = guiTexture.pixelInset.height;
        if (Screen.width == 2048)
        {
            float num = width * 2f;
            Rect pixelInset = guiTexture.pixelInset;
            pixelInset.width = num;
            guiTexture.pixelInset = pixelInset;
            float num2 = height * 2f;
            Rect pixelInset2 = guiTexture.pixelInset;
            pixelInset2.height = num2;
            guiTexture.pixelInset = pixelInset2;
        }
        else if (Screen.width == 2560)
        {
            float num3 = width * 2f;
            Rect pixelInset3 = guiTexture.pixelInset;
            pixelInset3.width = num3;
            guiTexture.pixelInset = pixelInset3;
            float num4 = height * 2f;
            Rect pixelInset4 = guiTexture.pixelInset;
            pixelInset4.height = num4;
            guiTexture.pixelInset = pixelInset4;
        }
        else if (Screen.width == 2732)
        {
            float num5 = width * 2.7f;
            Rect pixelInset5 = guiTexture.pixelInset;
            pixelInset5.width = num5;
            guiTexture.pixelInset = pixelInset5;
            float num6 = height * 2.7f;
            Rect pixelInset6 = guiTexture.pixelInset;
            pixelInset6.height = num6;
            guiTexture.pixelInset = pixelInset6;
        }

        if (Screen.width == 1136)
        {
            float num7 = width * 1.14f;
            Rect pixelInset7 = guiTexture.pixelInset;
            pixelInset7.width = num7;
            guiTexture.pixelInset = pixelInset7;
            float num8 = height * 1.14f;
            Rect pixelInset8 = guiTexture.pixelInset;
            pixelInset8.height = num8;
            guiTexture.pixelInset = pixelInset8;
        }
    }

    public virtual void Awake()
    {
        guiTexture.texture = guiFreeFlight;
        freeflight = false;
        flyTutorial = false;
    }

    public virtual void Update()
    {
        if (!freeflight)
        {
            guiTexture.texture = guiFreeFlight;
        }
        else
        {
            guiTexture.texture = guiFreeFlight_tapped;
        }

        if (!Input.GetMouseButtonDown(0) || !guiTexture.HitTest(Input.mousePosition))
        {
            return;
        }

        audio.Play();
        if (SwipeControl_chopper.currentValue == 2)
        {
            apache_tutorial = false;
            guiTexture.texture = guiFreeFlight_tapped;
            flyTutorial = true;
            UnibillDemo.game_started = true;
        }
        else
        {
            apache_tutorial = false;
            guiTexture.texture = guiFreeFlight_tapped;
            flyTutorial = true;
            UnibillDemo.game_started = true;
        }
    }

    public virtual IEnumerator Delay()
    {
        yield return new WaitForSeconds(0.1f);

        guiTexture.texture = guiFreeFlight;
    }
}
