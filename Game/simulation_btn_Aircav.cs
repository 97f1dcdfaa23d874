using System;
using System.Linq;
using UnityEngine;

[Serializable]
public class simulation_btn_Aircav : MonoBehaviour
{
    public Texture2D simulation;
    public Texture2D simulation_tapped;
    public static bool flySimulation;
    public static bool ready;
    public bool missions;

    public virtual void Start()
    {
        float pixwidth;
        pixwidth = guiTexture.pixelInset.width;
        float pixheight;
        pixheight = guiTexture.pixelInset.height;
        if (Screen.width == 2048)
        {
            float width = pixwidth * 2;
            Rect pixRect = guiTexture.pixelInset;
            pixRect.width = width;
            guiTexture.pixelInset = pixRect;

            float height = pixheight * 2;
            pixRect = guiTexture.pixelInset;
            pixRect.height = height;
            guiTexture.pixelInset = pixRect;
        }
        //ipad Air
        if (Screen.width == 2732)
        {
            float width = pixwidth*2.7f;
            Rect pixRect = guiTexture.pixelInset;
            pixRect.width = width;
            guiTexture.pixelInset = pixRect;

            float height = pixheight * 2.7f;
            pixRect = guiTexture.pixelInset;
            pixRect.height = height;
            guiTexture.pixelInset = pixRect;
        }
        if (Screen.width==1136)
        {
            float width = pixwidth * 1.14f;
            Rect pixRect = guiTexture.pixelInset;
            pixRect.width = width;
            guiTexture.pixelInset = pixRect;

            float height = pixheight * 1.14f;
            pixRect = guiTexture.pixelInset;
            pixRect.height = height;
            guiTexture.pixelInset = pixRect;
        }
    }
    public virtual void Awake()
    {
        //***code added temporarily to make texture visible as it is disabling from Map_script and for embeded camera
        guiTexture.enabled = true;
        guiTexture.texture = simulation;
        flySimulation = false;
        UnibillDemo.game_started = false;
        AudioListener.pause = false;
        AudioListener.volume = 1;
        Mission1.mission = 1;
        //Start is only called in one mission script (mission1), but not in mission 2 ... x,
        //so it will not be active anymore going into other missions...

		 if(
			Application.loadedLevelName == "missions" 
			|| Application.loadedLevelName == "missions_LO"
		)
			missions = true;
		else
			missions = false;
    }

    public virtual void Update()
    {
        //***code added temporarily to make texture visible as it is disabling from Map_script and for embeded camera
        guiTexture.enabled = true;
        guiTexture.texture = simulation;

         if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))  Application.OpenURL ("https://play.google.com/store/apps/details?id=com.chinook&hl=en");   
    }
}
