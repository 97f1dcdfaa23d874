// The flight levels: the free flight "Nevada1", the tutorial "Level_11_apache_tutorial" and the missions
// "mission0".."mission31", each also in its "LO_" form. One builder for all: a ground, the base pad with
// its refuel zone, the player's aircraft (PlayerPrefs "vehicle") with the scripts a player touches in flight,
// the tutorial's hints, and for a mission its goal, its waypoints and its result panels. The art is blank
// placeholder textures named after their field.
using System;
using System.Linq;
using UnityEngine;

namespace HostProgram
{
    public static class FlightScenes
    {
        // The project's layers for the aircraft's body and its own Hellfires, whose pair the layer collision matrix ignores.
        const int BodyLayer = 8, HellfireLayer = 9;

        /// <summary>Puts every flight level into Host.Scenes, and sets the project's layer collision matrix.</summary>
        public static void Register()
        {
            Physics.IgnoreLayerCollision(BodyLayer, HellfireLayer);
            foreach (string level in new[] { "Nevada1", "Level_11_apache_tutorial" }.Concat(Enumerable.Range(0, 32).Select(n => "mission" + n)))
            {
                Host.Scenes[level] = () => Flight(level);
                Host.Scenes["LO_" + level] = () => Flight(level);
            }
        }

        /// <summary>Builds a flight level ("Nevada1", "Level_11_apache_tutorial" or "missionN").</summary>
        public static void Flight(string level)
        {
            // Prefabs: kept out of the scene under an inactive holder until Instantiate copies them.
            var prefabs = new GameObject("prefabs");
            prefabs.SetActive(false);
            GameObject explosion = Prefab(prefabs, "explosion", typeof(Destructor));
            GameObject flash = Prefab(prefabs, "muzzle_flash", typeof(Destructor));
            GameObject wreck = Prefab(prefabs, "wreck");
            GameObject bullet = Prefab(prefabs, "machine_gun_bullet", typeof(Rigidbody), typeof(BoxCollider), typeof(Destructor));
            bullet.transform.localScale = Vector3.one * 0.2f;
            GameObject hydra = Prefab(prefabs, "hydra", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(hydra_collision));
            hydra.GetComponent<hydra_collision>().explosionImpact = explosion;
            GameObject missile = Prefab(prefabs, "missile", typeof(Rigidbody), typeof(BoxCollider), typeof(Homing_artillery));
            missile.layer = HellfireLayer;
            missile.rigidbody.useGravity = false;
            Homing_artillery homing = missile.GetComponent<Homing_artillery>();
            homing.Speed = 100; homing.Turn = 5; homing.explosionPrefab = explosion;
            GameObject flare = Prefab(prefabs, "flare", typeof(Destructor));
            GameObject bingo = Prefab(prefabs, "bingo", typeof(GUITexture), typeof(bingo_fuel));
            bingo.transform.position = new Vector3(0.5f, 0.7f, 0);
            Texture2D.FillFields(bingo.GetComponent<bingo_fuel>());

            GameObject ground = new GameObject("ground", typeof(BoxCollider));
            ground.transform.position = new Vector3(0, -0.5f, 0);
            ground.transform.localScale = new Vector3(10000, 1, 10000);

            // The aircraft: the body, rigidbody and flight model on "player_Helicopter", its collider on "Collider".
            string vehicle = PlayerPrefs.GetString("vehicle");
            var heli = new GameObject("player_Helicopter", typeof(Rigidbody), typeof(AudioSource), typeof(helicopter_script)) { tag = "Player" };
            heli.transform.position = new Vector3(0, 1, 0);
            heli.rigidbody.mass = 1000;
            heli.rigidbody.angularDrag = 5;
            GameObject body = Child(heli, "Collider", Vector3.zero, typeof(BoxCollider));
            body.GetComponent<BoxCollider>().size = new Vector3(2, 2, 6);
            body.layer = BodyLayer;
            Child(heli, vehicle, Vector3.zero); // the model, named after the aircraft (helicopter_script looks for "mi8")
            helicopter_script flight = heli.GetComponent<helicopter_script>();
            flight.main_Rotor_Up_model = Child(heli, "rotor_up", new Vector3(0, 1.5f, 0));
            flight.main_Rotor_Down_model = Child(heli, "rotor_down", new Vector3(0, 0.5f, -5));
            flight.explosion_Prefab = flight.low_Vrak_explosion = flight.gearSmoke_prefab = explosion;

            // The base pad's refuel zone (a trigger the altimeter's ray passes through: layer 2).
            var pad = new GameObject("base", typeof(BoxCollider), typeof(Refuel_Script)) { layer = 2 };
            pad.collider.isTrigger = true;
            pad.transform.position = new Vector3(0, 2, 0);
            pad.transform.localScale = new Vector3(20, 4, 20);
            pad.GetComponent<Refuel_Script>().body_Collider = body;

            // Views: third person (the main camera), cockpit and FLIR, each with the gun's spawn point for that view
            // (under the body and the rocket pods beside it, so the aircraft does not fly into its own shots).
            GameObject third = Child(heli, "Main Camera", new Vector3(0, 4, -15), typeof(Camera));
            third.tag = "MainCamera";
            GameObject cockpit = Child(heli, "Cockpit_camera", new Vector3(0, 0.5f, 2), typeof(Camera));
            Child(cockpit, "spawnPoint_Cockpit", new Vector3(0, -2.5f, 2));
            GameObject cockpitModel = Child(heli, "cockpit", Vector3.zero);
            GameObject flir = Child(heli, "Flir_camera", new Vector3(0, -1, 3), typeof(Camera));
            Child(flir, "spawnPoint", new Vector3(0, -1, 1));
            Child(heli, "spawnPointOutFlir", new Vector3(0, -2, 4));
            new GameObject("Text_camera");
            Flir_script views = Button("Flir_button", 0.5f, 0.8f, typeof(Flir_script)).GetComponent<Flir_script>();
            views.ThirdPersonCamera = third;
            views.CockpitCamera = cockpit;
            views.CockpitCameraModel = cockpitModel;
            views.FlirCamera = flir;

            // Weapons: gun and rocket pods on the aircraft, their buttons and counters, the hellfire lock and button.
            GameObject weapons = Child(heli, "weapons", Vector3.zero, typeof(AudioSource), typeof(apache_gun), typeof(apache_rockets));
            weapons.GetComponent<apache_gun>().bulletPrefab = bullet.transform;
            weapons.GetComponent<apache_gun>().machine_gun_effect = flash.transform;
            apache_rockets pods = weapons.GetComponent<apache_rockets>();
            pods.bulletPrefab = hydra.transform;
            pods.rocket_spawnPointL = Child(heli, "rocket_spawnPointL", new Vector3(-2.5f, 0, 0));
            pods.rocket_spawnPointR = Child(heli, "rocket_spawnPointR", new Vector3(2.5f, 0, 0));
            Button("GUI_gun", 0.9f, 0.2f, typeof(GUI_gun));
            Text("Text_gun", typeof(Text_gun));
            Button("GUI_rockets", 0.9f, 0.4f, typeof(GUI_rockets));
            Text("Text_rockets", typeof(Text_rockets));
            target_helfires lockOn = Button("target_helfires", 0, 0, typeof(target_helfires)).GetComponent<target_helfires>();
            lockOn.FlirCamera = flir.camera;
            lockOn.CockpitCamera = lockOn.FlirCockpitCamera = cockpit.camera;
            Button("GUI_target_switch", 0.1f, 0.3f, typeof(GUI_target_switch));
            Button("hellfire", 0.9f, 0.5f, typeof(Create_missile)).GetComponent<Create_missile>().projectile = missile;
            Text("Text_hellfire", typeof(Text_hellfire));
            Flare_script flares = Button("flares", 0.9f, 0.07f, typeof(Flare_script)).GetComponent<Flare_script>();
            flares.flare_prefab_left = flares.flare_prefab_right = flare;

            // Engine, collective lever, pedals; gauges, fuel and the HUD texts.
            engine_button engine = Button("engine_button", 0.9f, 0.82f, typeof(engine_button)).GetComponent<engine_button>();
            engine.startUp_sound = engine.audio;
            Button("paka", 0.05f, 0.33f, typeof(paka)).guiTexture.pixelInset = new Rect(-30, -20, 60, 40);
            if (vehicle == "v22") // the V-22's mode lever beside the collective (its Start moves it aside)
                Button("v22_paka", 0.05f, 0.33f, typeof(v22_paka)).GetComponent<v22_paka>().guiSpeedElement = new GameObject("v22_paka_knob").transform;
            Button("GUI_tail_rotor", 0.5f, 0.6f, typeof(GUI_tail_rotor));
            Button("GUI_tail_rotor_negative", 0.5f, 0.6f, typeof(GUI_tail_rotor_negative));
            GameObject gauges = new GameObject("gauges", typeof(GUI_rotor), typeof(Fuel), typeof(Dashboard_Gauges_Script));
            gauges.GetComponent<Dashboard_Gauges_Script>().player_gameobject = heli;
            gauges.GetComponent<Dashboard_Gauges_Script>().bingo_prefab = bingo;
            Text("Text_vyska", typeof(Text_vyska));
            Text("Text_rychlost", typeof(Text_rychlost));
            Text("Text_rpm", typeof(Text_rpm));
            Text("Text_fuel", typeof(Text_fuel));
            Button("Refuel_button", 0.5f, 0.5f, typeof(Refuel_button_script));

            // Pause: the icon, and the resume and quit buttons shown while paused.
            Button("Pause_icon", 0.2f, 0.9f, typeof(Pause_icon));
            Button("Resume", 0.3f, 0.5f, typeof(Pause_script));
            Button("Quit", 0.6f, 0.5f, typeof(GUI_guit));

            if (level == "Level_11_apache_tutorial") Tutorial();
            if (level.StartsWith("mission")) Mission(int.Parse(level.Substring("mission".Length)), cockpit.camera, explosion, wreck);
        }

        /// <summary>A mission's objects: its goal (Complete_mission_N with its enemies) and waypoint marker on
        /// "mission_GO", the waypoints, the complete, failed and return-to-base panels.</summary>
        static void Mission(int n, Camera cockpitCamera, GameObject explosion, GameObject wreck)
        {
            Type goal = typeof(Complete_mission_5).Assembly.GetType("Complete_mission_" + n);
            var mission = new GameObject("mission_GO", typeof(AudioSource), typeof(target_waypoint), goal);
            target_waypoint marker = mission.GetComponent<target_waypoint>();
            Transform[] points = Enumerable.Range(1, 5).Select(i => new GameObject("waypoint_" + i).transform).ToArray();
            for (int i = 0; i < 5; i++) points[i].position = new Vector3(0, 0, 300 * (i + 1));
            marker.target = points[0]; marker.target2 = points[1]; marker.target3 = points[2]; marker.target4 = points[3]; marker.target5 = points[4];
            marker.CockpitCamera = cockpitCamera;
            Texture2D.FillFields(marker);

            // The goal's enemy lists (as many as the goal reads, else one) and its sound.
            int enemies = n == 5 ? 15 : n == 6 ? 7 : n == 7 ? 16 : n == 8 ? 3 : 1;
            Component script = mission.GetComponent(goal);
            foreach (var field in goal.GetFields().Where(f => f.FieldType == typeof(GameObject[])))
                field.SetValue(script, Enumerable.Range(0, enemies).Select(i => Enemy(new Vector3(10 * i, 2, 300), explosion, wreck)).ToArray());
            foreach (var field in goal.GetFields().Where(f => f.FieldType == typeof(AudioSource)))
                field.SetValue(script, mission.audio);

            Panel("Mission_complete", typeof(Mission_complete));
            GameObject failed = Panel("Mission_failed", typeof(Mission_failed));
            if (n >= 2 && n <= 4) // missions 2-4 fail when their VIP is lost
                failed.GetComponent<Mission_failed>().target = new GameObject("vip", typeof(MeshRenderer));
            Panel("Return_to_base", typeof(Return_to_base));
        }

        /// <summary>The tutorial's hints, each waiting on the step before it, and the calibrate and hover buttons they wait on.</summary>
        static void Tutorial()
        {
            Button("Calibrate", 0.5f, 0.9f, typeof(Calibrate_Script));
            Button("Hover", 0.75f, 0f, typeof(Hover)); // its Start sets the height, beside the engine button
            foreach (Type note in new[] { typeof(NOTE_calibrate), typeof(NOTE_paka), typeof(NOTE_hover), typeof(NOTE_pedals),
                typeof(NOTE_control), typeof(NOTE_views), typeof(NOTE_pan), typeof(NOTE_refuel), typeof(GUI_FLIR_tutorial) })
                Button(note.Name, 0.5f, 0.5f, note).guiTexture.pixelInset = new Rect(0, 0, 64, 64); // placed by their corner
        }

        static GameObject Enemy(Vector3 at, GameObject explosion, GameObject wreck)
        {
            var enemy = new GameObject("enemy", typeof(BoxCollider), typeof(Destruct)) { tag = "Enemy" };
            enemy.transform.position = at;
            enemy.transform.localScale = Vector3.one * 4;
            enemy.GetComponent<Destruct>().explosion_Prefab = explosion;
            enemy.GetComponent<Destruct>().vrak_Prefab = wreck;
            return enemy;
        }

        static GameObject Panel(string name, Type script)
        {
            GameObject panel = Button(name, 0.5f, 0.5f, script);
            panel.guiTexture.pixelInset = new Rect(-200, -100, 400, 200);
            return panel;
        }

        /// <summary>A screen button: a GUITexture at a viewport point (80 x 80 around it; the scripts size
        /// theirs for the screen) with a sound and the given scripts, their textures blank placeholders.</summary>
        static GameObject Button(string name, float x, float y, params Type[] scripts)
        {
            var go = new GameObject(name, new[] { typeof(GUITexture), typeof(AudioSource) }.Concat(scripts).ToArray());
            go.transform.position = new Vector3(x, y, 0);
            go.guiTexture.pixelInset = new Rect(-40, -40, 80, 80);
            go.guiTexture.texture = Texture2D.Blank(name);
            foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>()) Texture2D.FillFields(script);
            return go;
        }

        /// <summary>A HUD text: a TextMesh whose script writes it.</summary>
        static void Text(string name, Type script)
        {
            var go = new GameObject(name, typeof(TextMesh), typeof(MeshRenderer), script);
            script.GetField("Text").SetValue(go.GetComponent(script), go.GetComponent<TextMesh>());
        }

        static GameObject Child(GameObject parent, string name, Vector3 at, params Type[] components)
        {
            var go = new GameObject(name, components);
            go.transform.parent = parent.transform;
            go.transform.localPosition = at;
            return go;
        }

        static GameObject Prefab(GameObject holder, string name, params Type[] components)
        {
            var go = new GameObject(name, components);
            go.transform.parent = holder.transform;
            return go;
        }
    }
}
