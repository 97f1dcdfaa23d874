// The menu levels: the boot level, the hangar (main menu), the missions screen and the two loading scenes. Each builds
// its objects with the real scripts on them, named as the scripts look them up; the art is blank
// placeholder textures named after their field (or after the object where the scene sets it).
using System;
using System.Linq;
using UnityEngine;

namespace HostProgram
{
    public static class MenuScenes
    {
        /// <summary>Puts the menu levels into Host.Scenes (the "_LO" names the scripts load are the same levels).</summary>
        public static void Register()
        {
            Host.Scenes["boot"] = boot;
            Host.Scenes["Main_menu"] = Main_menu;
            Host.Scenes["Main_menu_LO"] = Main_menu;
            Host.Scenes["missions"] = missions;
            Host.Scenes["missions_LO"] = missions;
            Host.Scenes["temp_scene"] = temp_scene;
            Host.Scenes["temp_scene_menu"] = temp_scene_menu;
        }

        /// <summary>The first level: Resolution_script loads the main menu once Application.genuine holds.</summary>
        public static void boot()
        {
            new GameObject("Resolution", typeof(Resolution_script));
        }

        /// <summary>The hangar: aircraft carousel and store, Fly (free flight), Tutorial, the missions
        /// button, the music, and the extras (other sims panel and its links, web links, rate, movie).</summary>
        public static void Main_menu()
        {
            Common();
            var chopper = new GameObject("Hangar_chopper");
            new GameObject("Main Camera", typeof(Orbit_touch)).GetComponent<Orbit_touch>().target = chopper.transform;
            Button("menu_pruh", 0f, 0f, Screen.width, 30, typeof(menu_pruh));
            new GameObject("Carousel", typeof(SwipeControl_chopper));
            Button("Missions", 0.85f, 0.35f, 100, 60, typeof(missions_btn), typeof(AudioSource));

            GameObject other = Button("OtherSims", 0.02f, 0.5f, 100, 60, typeof(OtherSims), typeof(AudioSource));
            other.GetComponent<OtherSims>().click = other.audio;
            Button("OtherSims_background", 0.5f, 0.5f, 600, 438, typeof(GUI_OtherSims_background));
            Button("OtherSims_briefing", 0.5f, 0.75f, 400, 40, typeof(GUI_OtherSims_briefing)).guiTexture.pixelInset = new Rect(-200, 0, 400, 40);
            Button("OtherSims_BlackSharkInfo", 0.37f, 0.6f, 300, 60, typeof(OtherSims_BlackSharkInfo));
            Button("OtherSims_ApacheInfo", 0.37f, 0.47f, 300, 60, typeof(OtherSims_ApacheInfo));
            Button("OtherSims_OspreyLink", 0.37f, 0.32f, 300, 60, typeof(OtherSims_OspreyLink));

            Button("help", 0.02f, 0.85f, 100, 60, typeof(help_button));
            Button("Base", 0.15f, 0.85f, 100, 60, typeof(Base));
            Button("Aircav", 0.28f, 0.85f, 100, 60, typeof(simulation_btn_Aircav));
            Button("RateTheApp", 0.41f, 0.85f, 100, 60, typeof(RateTheApp));
            new GameObject("KTAppRater", typeof(KTAppRater));
            Button("Facebook", 0.54f, 0.85f, 100, 60, typeof(Facebook_page));
            Button("Twitter", 0.67f, 0.85f, 100, 60, typeof(Twitter));
            Button("PlayMovie", 0.8f, 0.85f, 100, 60, typeof(PlayMovie), typeof(AudioSource));
            new GameObject("Menu_controls", typeof(Menu_controls));
        }

        /// <summary>The missions screen: mission carousel, completed badge, store lock, Fly, Back.</summary>
        public static void missions()
        {
            Common();
            GameObject carousel = new GameObject("Carousel", typeof(SwipeControl_mission), typeof(AudioSource));
            SwipeControl_mission swipe = carousel.GetComponent<SwipeControl_mission>();
            swipe.mouseRect = new Rect(0, 0, Screen.width, Screen.height);
            swipe.partWidth = Screen.width;
            swipe.maxValue = 31;
            swipe.mission_unactive_btn = GameObject.Find("Fly_unactive");
            Texture2D.FillFields(swipe);
            Button("Completed", 0.3f, 0.6f, 100, 100, typeof(GUI_completed));
            Button("Back", 0.02f, 0.85f, 100, 60, typeof(Back), typeof(AudioSource));
            new GameObject("Menu_controls", typeof(Menu_controls));
        }

        /// <summary>The loading scene before a flight: it loads Menu_controls.temp_load.</summary>
        public static void temp_scene()
        {
            new GameObject("Loading", typeof(global::temp_scene));
        }

        /// <summary>The loading scene after a flight: back to the hangar or the missions screen.</summary>
        public static void temp_scene_menu()
        {
            new GameObject("Loading", typeof(global::temp_scene_menu));
        }

        /// <summary>What both menus have: background (back key), music, the store and the Fly and Tutorial buttons.</summary>
        static void Common()
        {
            Button("Loading_img", 0.5f, 0.5f, Screen.width, Screen.height, typeof(Loading_img));
            GameObject music = new GameObject("music", typeof(music), typeof(AudioSource));
            music.audio.clip = new AudioClip { name = "music" };
            music.audio.loop = true;
            new GameObject("variables_reset", typeof(variables_reset), typeof(startCount_script));
            GameObject store = new GameObject("UnibillDemo", typeof(UnibillDemo), typeof(AudioSource));
            Texture2D.FillFields(store.GetComponent<UnibillDemo>());
            Button("Fly", 0.85f, 0.05f, 100, 60, typeof(simulation_btn), typeof(AudioSource));
            Button("Fly_unactive", 0.85f, 0.05f, 100, 60, typeof(Fly_unactive));
            Button("Tutorial_unactive", 0.85f, 0.2f, 100, 60, typeof(Tutorial_unactive));
            Button("Tutorial", 0.85f, 0.2f, 100, 60, typeof(ControlsInfo), typeof(AudioSource));
        }

        /// <summary>A GUITexture at a viewport point with an inset of width x height from there, and the given
        /// components; its texture and the scripts' texture fields are blank placeholders.</summary>
        static GameObject Button(string name, float x, float y, float width, float height, params Type[] components)
        {
            var go = new GameObject(name, new[] { typeof(GUITexture) }.Concat(components).ToArray());
            go.transform.position = new Vector3(x, y, 0f);
            go.guiTexture.pixelInset = new Rect(0, 0, width, height);
            go.guiTexture.texture = Texture2D.Blank(name);
            foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>()) Texture2D.FillFields(script);
            return go;
        }
    }
}
