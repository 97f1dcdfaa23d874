/*
 * Xunit tests that build mission scenes in code, move the helicopter's collider into trigger
 * zones, run frames or seconds and tap screen points, then check what is drawn, static flags of
 * the game scripts and PlayerPrefs. Heli, Zone and Panel create the helicopter body, 10 m trigger
 * boxes and full-screen GUITexture panels. Levels registers a mission scene together with the
 * loading scene and the missions screen, so a tap after success or failure has a scene to reach.
 * Much of the game state lives in static fields shared between scripts, such as waypoint_nr,
 * inRefuelCollider, crashedHelicopter and missionFailed, and tests also set these directly to
 * stage a case. Objects are assigned inside scene lambdas, so they exist only once LoadLevel or
 * Build has run them.
 */
using System;
using System.Linq;
using HostProgram;
using UnityEngine;
using Xunit;

/// <summary>
/// Tex, Shown, Make and AssertNoErrors are called unqualified and come from EngineTest.
/// </summary>
public class MissionsTests : EngineTest
{
    // The helicopter's body, named as the triggers look it up.
    static GameObject Heli()
    {
        var heli = new GameObject("Collider", typeof(Rigidbody), typeof(BoxCollider));
        // Gravity is off so the body stays exactly where a test moves it; z = -500 starts it far
        // from every zone these tests place, which lie between z 0 and z 200 with 5 m
        // half-extents.
        heli.rigidbody.useGravity = false;
        heli.transform.position = new Vector3(0, 0, -500);
        return heli;
    }

    static GameObject Zone(string name, Vector3 at, params Type[] scripts)
    {
        // Every zone gets a BoxCollider and an AudioSource ahead of the given scripts, so a call
        // with no scripts, as for the city zone, still makes a trigger box.
        var zone = new GameObject(name, new[] { typeof(BoxCollider), typeof(AudioSource) }.Concat(scripts).ToArray());
        // As a trigger the box lets the helicopter pass into it and raise trigger events instead
        // of colliding with it.
        zone.collider.isTrigger = true;
        zone.transform.position = at;
        // A BoxCollider has unit size by default, so this scale gives a 10 m cube: the helicopter
        // counts as inside within 5 m of the zone's centre on each axis.
        zone.transform.localScale = new Vector3(10, 10, 10);
        return zone;
    }

    // A full-screen panel (GUITexture) with its script; a tap anywhere hits it.
    static T Panel<T>(string name) where T : Component
    {
        var panel = new GameObject(name, typeof(GUITexture), typeof(AudioSource), typeof(T));
        // An inset of 1136 by 640 from the origin covers the whole screen the taps use, so the tap
        // at (568, 320), the middle of that area, lands on the panel.
        panel.guiTexture.pixelInset = new Rect(0, 0, 1136, 640);
        return panel.GetComponent<T>();
    }

    // The mission level, the loading scene and the missions screen; the menu knows it came from a mission.
    static void Levels(string mission, Action build)
    {
        // Registered as a factory: nothing is built until Host.LoadLevel runs it, which is why the
        // tests' locals stay null before that call.
        Host.Scenes[mission] = () =>
        {
            // Every mission scene gets the waypoint marker, a mission_GO object and the quit
            // button; the pause test shows that quitting without mission_GO counts as free flight.
            new GameObject("waypoints", typeof(target_waypoint));
            new GameObject("mission_GO");
            new GameObject("quit", typeof(GUITexture), typeof(GUI_guit));
            // The test's own objects come last, so they can look up these shared ones by name, as
            // the waypoint test does with "waypoints".
            build();
        };
        // The menu loader scene carries only temp_scene_menu; the missions screen is empty, since
        // the tests check only that its name became the loaded level.
        Host.Scenes["temp_scene_menu"] = () => new GameObject("loader", typeof(temp_scene_menu));
        Host.Scenes["missions"] = () => { };
    }

    [Fact]
    public void WaypointMarkerMovesToEachNextWaypointWhereTheCameraProjectsIt()
    {
        // Set inside the scene lambda, so they are null until Host.LoadLevel below builds
        // mission1.
        GameObject heli = null, wp1 = null, wp2 = null, third = null;
        Camera cam = null;
        target_waypoint marker = null;
        Levels("mission1", () =>
        {
            heli = Heli();
            // The MainCamera tag makes this the camera that Camera.main returns.
            cam = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" }.camera;
            wp1 = Zone("waypoint1", new Vector3(-20, 5, 100), typeof(waypoint1));
            // Only the second waypoint has a MeshRenderer, so the test can read its material
            // colour once the first waypoint is reached.
            wp2 = Zone("waypoint2", new Vector3(30, -10, 150), typeof(waypoint2), typeof(MeshRenderer), typeof(w2));
            // A plain object with no trigger: the marker's last target, which the helicopter never
            // enters.
            third = new GameObject("target3");
            third.transform.position = new Vector3(0, 20, 200);
            marker = GameObject.Find("waypoints").GetComponent<target_waypoint>();
            marker.target = wp1.transform; marker.target2 = wp2.transform; marker.target3 = third.transform;
            marker.aTexture = Tex("waypoint"); // the green HUD (HUD_color.hudColor starts at 1)
            var pause = new GameObject("pause", typeof(GUITexture), typeof(Pause_icon));
            pause.transform.position = new Vector3(0.9f, 0.9f, 0);
            pause.GetComponent<Pause_icon>().pauseIcon = Tex("pause");
        });
        // The marker is checked in the third-person view first; the cockpit view follows later.
        Flir_script.inThird = true;
        Host.LoadLevel("mission1");
        // Runs two frames, projects the target through the test camera and checks that the drawn
        // waypoint texture sits at that screen point, to two decimal places.
        void MarkerAt(GameObject target)
        {
            Host.Run(2);
            Vector3 p = cam.WorldToScreenPoint(target.transform.position);
            ScreenItem drawn = Shown("waypoint");
            Assert.Equal(p.x, drawn.rect.x, 2);
            Assert.Equal(p.y - 10, drawn.rect.y, 2); // 20 px above the point, 30 px high
        }

        MarkerAt(wp1);
        // Entering the first waypoint's trigger destroys it and moves the marker on to the second.
        heli.transform.position = wp1.transform.position; // fly into the first waypoint
        MarkerAt(wp2);
        // Unity's overloaded equality makes a destroyed object compare equal to null.
        Assert.True(wp1 == null);
        // Reaching the first waypoint also turns the second one's material white.
        Assert.Equal(Color.white, wp2.renderer.material.color);
        // Entering the second waypoint sends the marker to the third target; waypoint_nr reads 3
        // after both.
        heli.transform.position = wp2.transform.position;
        MarkerAt(third);
        Assert.Equal(3, target_waypoint.waypoint_nr);

        // The cockpit view shows it as well, and neither view while the game is paused.
        marker.CockpitCamera = cam;
        Flir_script.inThird = false;
        Flir_script.inCockpit = true;
        MarkerAt(third);
        // Two frames after the tap pauseValue is set and the marker is not drawn at all.
        Host.Tap(1040, 590); // pause icon
        Host.Run(2);
        Assert.True(Pause_script.pauseValue);
        Assert.Null(Shown("waypoint"));
        AssertNoErrors();
    }

    [Fact]
    public void LandingAtBaseWithTheGoalMetCompletesTheMissionAndATapReturnsToTheMissionsScreen()
    {
        GameObject heli = null, vipZone = null, refuel = null;
        Levels("mission2", () =>
        {
            heli = Heli();
            vipZone = Zone("vip", new Vector3(0, 0, 100), typeof(trigger_landing_vip));
            refuel = Zone("refuel", Vector3.zero, typeof(Refuel_Script));
            // The refuel zone is handed the helicopter's body object.
            refuel.GetComponent<Refuel_Script>().body_Collider = heli;
            new GameObject("goal", typeof(Complete_mission_2));
            Panel<Return_to_base>("return").tex = Tex("return");
            Panel<Mission_complete>("complete").guiComplete = Tex("complete");
        });
        Host.LoadLevel("mission2");

        // In the refuel zone with the goal unmet, neither panel appears over 3 s.
        heli.transform.position = refuel.transform.position;
        Host.RunSeconds(3);
        Assert.Null(Shown("complete"));
        Assert.Null(Shown("return"));

        heli.transform.position = vipZone.transform.position; // the VIP is landed
        Host.RunSeconds(2.5f);
        Assert.NotNull(Shown("return"));
        Assert.Null(Shown("complete")); // not yet back at base

        heli.transform.position = refuel.transform.position;
        Host.RunSeconds(2.5f);
        Assert.NotNull(Shown("complete"));
        // Completing mission 2 stores 1 under the PlayerPrefs key "level2".
        Assert.Equal(1, PlayerPrefs.GetInt("level2"));

        // The middle of the full-screen complete panel; three frames later the missions scene is
        // the loaded level.
        Host.Tap(568, 320);
        Host.Run(3);
        Assert.Equal("missions", Application.loadedLevelName);
        AssertNoErrors();
    }

    [Fact]
    public void FlyingIntoTheForbiddenCityFailsTheMissionAndATapReturnsToTheMissionsScreen()
    {
        GameObject heli = null;
        Levels("mission11", () =>
        {
            heli = Heli();
            // The City_trigger script sits on the helicopter itself; the zone at z = 100 carries
            // no script, only its name and trigger box.
            heli.AddComponent<City_trigger>();
            Zone("City_trigger", new Vector3(0, 0, 100));
            Panel<Mission_failed>("failed").GUI_missionFailed = Tex("failed");
        });
        Host.LoadLevel("mission11");
        Host.RunSeconds(3);
        Assert.Null(Shown("failed"));

        // Moving the helicopter to that zone's centre shows the failed panel within 2.5 s.
        heli.transform.position = new Vector3(0, 0, 100);
        Host.RunSeconds(2.5f);
        Assert.NotNull(Shown("failed"));

        Host.Tap(568, 320);
        Host.Run(3);
        Assert.Equal("missions", Application.loadedLevelName);
        AssertNoErrors();
    }

    [Fact]
    public void LosingTheProtectedTargetFailsTheMission()
    {
        const string level = "mission3";
        GameObject vip = null;
        Levels(level, () =>
        {
            vip = new GameObject("vip");
            // The failed panel watches vip; no texture is set on it.
            Panel<Mission_failed>("failed").target = vip;
        });
        Host.LoadLevel(level);
        Host.RunSeconds(3);
        Assert.False(Mission_failed.missionFailed);

        // Destroying the watched object is enough to set the static missionFailed.
        UnityEngine.Object.Destroy(vip);
        Host.RunSeconds(2.5f);
        Assert.True(Mission_failed.missionFailed);
        // With no texture on the panel, its screen item is found by the owning object's name
        // rather than through Shown.
        Assert.NotNull(Host.Screen.FirstOrDefault(i => i.owner == "failed"));
        AssertNoErrors();
    }

    // Mission 4 as the host builds it, with the ship's deck: landing there before the VIP is picked up fails the mission.
    [Fact]
    public void LandingOnTheShipBeforeTheVipShowsTheFailedPanel()
    {
        // FlightScenes builds mission 4 as the host does; this test adds only the deck trigger at
        // (0, 5, 200).
        FlightScenes.Register();
        Host.Scenes["mission4"] = () =>
        {
            FlightScenes.Flight("mission4");
            Zone("deck", new Vector3(0, 5, 200), typeof(lod_land_trigger));
        };
        Host.LoadLevel("mission4");
        Host.RunSeconds(3);
        Assert.Null(Shown("GUI_missionFailed"));

        // The host-built helicopter is moved to the deck's centre while no VIP has been picked up.
        GameObject.Find("player_Helicopter").transform.position = new Vector3(0, 5, 200);
        Host.RunSeconds(2.5f);
        Assert.True(Mission_failed.missionFailed);
        Assert.NotNull(Shown("GUI_missionFailed"));
        AssertNoErrors();
    }

    /// <summary>
    /// Reads a public static bool by name through reflection, so the theory can check flags of a
    /// class chosen at run time.
    /// </summary>
    static bool Static(Type type, string name) { return (bool)type.GetField(name).GetValue(null); }

    // Each class: its goal flag follows the goal (all of its enemies destroyed, or its trigger's flag), advances the
    // waypoint where no trigger does, and complete needs the goal, the refuel zone and an intact helicopter.
    [Theory]
    [InlineData(0, 0)] [InlineData(1, 0)] [InlineData(2, 0)] [InlineData(3, 0)] [InlineData(4, 0)]
    [InlineData(10, 3)] [InlineData(11, 1)] [InlineData(12, 2)] [InlineData(13, 2)] [InlineData(14, 3)]
    [InlineData(15, 0)] [InlineData(16, 2)] [InlineData(17, 0)] [InlineData(18, 0)] [InlineData(19, 0)]
    public void MissionIsCompleteOnlyWithItsGoalMetBackInTheRefuelZoneIntact(int n, int waypointReached)
    {
        // Finds Complete_mission_n in the assembly that holds Complete_mission_5, e.g. n = 12
        // gives Complete_mission_12.
        Type type = typeof(Complete_mission_5).Assembly.GetType("Complete_mission_" + n);
        // Two enemies in the first group and one in the second; they exist before Build so the
        // goal can be handed them.
        GameObject[] group1 = { new GameObject("enemy"), new GameObject("enemy") }, group2 = { new GameObject("enemy") };
        Host.Build(() =>
        {
            Component goal = new GameObject("goal", type).GetComponent(type);
            // The ?. skips a class that has no enemy or enemy2 field.
            type.GetField("enemy")?.SetValue(goal, group1);
            type.GetField("enemy2")?.SetValue(goal, group2);
        });
        // Class 13 has two goal flags, splneno1 for the first group and splneno2 for the second;
        // every other class uses splneno.
        string flag = n == 13 ? "splneno1" : "splneno";
        // Sitting in the refuel zone while only one of the two first-group enemies is gone must
        // count neither the goal nor complete.
        Refuel_Script.inRefuelCollider = true;
        UnityEngine.Object.Destroy(group1[0]);
        Host.Run(2);
        Assert.False(Static(type, flag));
        Assert.False(Static(type, "complete"));

        // Leaving the zone before the goal is met lets the test see the flag rise while complete
        // stays false.
        Refuel_Script.inRefuelCollider = false;
        // Each case sets the flag its class waits for; the default destroys the remaining
        // first-group enemy, so that whole group is gone.
        switch (n)
        {
            case 0: case 1: target_waypoint.waypoint3_reached = true; break;
            case 2: trigger_landing_vip.splneno = true; break;
            case 3: most_vip.splneno = true; break;
            case 4: lod_vip.splneno = true; break;
            case 15: trigger_landing.splneno = true; break;
            case 17: case 18: case 19: Boat_trigger_2.inTrigger = true; break;
            default: UnityEngine.Object.Destroy(group1[1]); break;
        }
        Host.Run(2);
        Assert.True(Static(type, flag));
        // For class 13 the second group must fall too: back in the zone with group2 standing,
        // neither splneno2 nor complete is set.
        if (n == 13)
        {
            Refuel_Script.inRefuelCollider = true;
            Host.Run(1);
            Assert.False(Static(type, "splneno2"));
            Assert.False(Static(type, "complete"));
            UnityEngine.Object.Destroy(group2[0]);
            Refuel_Script.inRefuelCollider = false;
            Host.Run(2);
            Assert.True(Static(type, "splneno2"));
        }
        // Classes that advance the waypoint themselves, e.g. n = 10 passes 3, so waypoint3_reached
        // is set and waypoint_nr is 4.
        if (waypointReached > 0)
        {
            Assert.True(Static(typeof(target_waypoint), "waypoint" + waypointReached + "_reached"));
            Assert.Equal(waypointReached + 1, target_waypoint.waypoint_nr);
        }
        Assert.False(Static(type, "complete"));

        // Back in the zone with the goal met, a crashed helicopter still blocks complete; clearing
        // the crash completes within one frame.
        Refuel_Script.inRefuelCollider = true;
        helicopter_script.crashedHelicopter = true;
        Host.Run(1);
        Assert.False(Static(type, "complete"));
        helicopter_script.crashedHelicopter = false;
        Host.Run(1);
        Assert.True(Static(type, "complete"));
        AssertNoErrors();
    }

    // Mission 10 as the host builds it, its goal listing the host's vehicle and a soldier placed as a scene places him.
    [Fact]
    public void ASoldierShotDownCountsForTheGoalThatListsHim()
    {
        FlightScenes.Register();
        GameObject vehicle = null, soldier = null;
        Host.Scenes["mission10"] = () =>
        {
            FlightScenes.Flight("mission10");
            soldier = new GameObject("soldier", typeof(Rigidbody), typeof(CapsuleCollider), typeof(Animator), typeof(Destruction_terrorist));
            soldier.rigidbody.useGravity = false;
            soldier.transform.position = new Vector3(40, 1, 100);
            soldier.GetComponent<Destruction_terrorist>().coll = soldier.collider;
            // The host's goal lists its vehicle first; the test keeps it and adds the soldier as a
            // second enemy.
            var goal = GameObject.Find("mission_GO").GetComponent<Complete_mission_10>();
            vehicle = goal.enemy[0];
            goal.enemy = new[] { vehicle, soldier };
        };
        Host.LoadLevel("mission10");
        Host.Run(5);
        Assert.True(Refuel_Script.inRefuelCollider); // the aircraft stands in the base's refuel zone

        // A named bullet 5 m short of the soldier, flying at 50 m/s along z, reaches him in about
        // 0.1 s.
        GameObject shot = Make("machine_gun_bullet", typeof(Rigidbody), typeof(BoxCollider));
        shot.rigidbody.useGravity = false;
        shot.transform.position = new Vector3(40, 1, 95);
        shot.rigidbody.velocity = new Vector3(0, 0, 50);
        Host.RunSeconds(3);
        Assert.True(soldier != null && soldier.rigidbody == null); // down, his body left where he fell
        Assert.Equal(0, PlayerPrefs.GetInt("level10")); // the vehicle still stands

        // With both listed enemies down and the aircraft in the refuel zone, the mission completes
        // and level10 turns 1.
        UnityEngine.Object.Destroy(vehicle);
        Host.RunSeconds(3);
        Assert.Equal(1, PlayerPrefs.GetInt("level10"));
        Assert.NotNull(Shown("guiComplete"));
        AssertNoErrors();
    }

    // Out of the safe area the return notice shows; the aircraft crashes 25 s after its last exit, not an earlier one.
    [Fact]
    public void LeavingTheSafeAreaAgainRestartsTheReturnCountdown()
    {
        GameObject heli = null;
        Host.Build(() =>
        {
            heli = Heli();
            heli.transform.position = Vector3.zero;
            // The helicopter starts inside the SafeArea box at the origin.
            Zone("SafeArea", Vector3.zero, typeof(SafeArea));
            Panel<GUI_return>("return").guiReturn = Tex("return_note");
            GUI_rotor.simLevel = true;
        });
        Host.RunSeconds(1);
        // At z = 100 the helicopter is well beyond the zone's 5 m half-extent.
        heli.transform.position = new Vector3(0, 0, 100);
        Host.RunSeconds(10);
        Assert.NotNull(Shown("return_note"));
        heli.transform.position = Vector3.zero;
        Host.RunSeconds(1);
        Assert.Null(Shown("return_note"));

        // The second exit comes at about 12 s; at 32 s, 31 s after the first exit, the aircraft
        // still flies, so the countdown restarted, and by 38 s, 26 s after this exit, it has
        // crashed.
        heli.transform.position = new Vector3(0, 0, 100);
        Host.RunSeconds(20);
        Assert.False(helicopter_script.crashedHelicopter);
        Host.RunSeconds(6);
        Assert.True(helicopter_script.crashedHelicopter);
        AssertNoErrors();
    }
}
