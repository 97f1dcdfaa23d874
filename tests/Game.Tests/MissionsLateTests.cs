/*
 * Drives the trigger and goal scripts of the later missions in small hand-built scenes: a
 * gravity-free helicopter body is moved straight into or out of 10 m trigger cubes, and after
 * frames or seconds the tests check active objects, shown message textures, the waypoint number
 * and the saved level record. Much of the game's state sits in static fields such as
 * target_waypoint.missionNr and waypoint_nr, the splneno flags and Refuel_Script.inRefuelCollider,
 * so each test sets the ones it relies on first. Reflection fills soldier and enemy fields and,
 * for the goals table, sets static step flags by name.
 */
using System;
using System.Linq;
using System.Reflection;
using HostProgram;
using UnityEngine;
using Xunit;

public class MissionsLateTests : EngineTest
{
    // The helicopter as the mission triggers know it: an object named "Collider" with a body.
    static GameObject Heli(Vector3 at)
    {
        // Gravity is off so the body stays where a test puts it; the rigidbody lets the trigger
        // zones get contact events, since Unity triggers need a rigidbody on one side.
        GameObject heli = new GameObject("Collider", typeof(BoxCollider), typeof(Rigidbody));
        heli.rigidbody.useGravity = false;
        heli.transform.position = at;
        return heli;
    }

    // A trigger zone 10 m wide with its script and the sound it plays.
    static T Zone<T>(Vector3 at) where T : Component
    {
        GameObject zone = new GameObject(typeof(T).Name, typeof(BoxCollider), typeof(AudioSource), typeof(T));
        zone.collider.isTrigger = true;
        zone.transform.position = at;
        // A default-size box collider scaled by 10 is a cube reaching 5 m each way from the given
        // position.
        zone.transform.localScale = Vector3.one * 10;
        return zone.GetComponent<T>();
    }

    // New objects in the script's fields soldier1..soldierN.
    static GameObject[] Soldiers(Component script, int n)
    {
        return Enumerable.Range(1, n).Select(i =>
        {
            var s = new GameObject("soldier" + i);
            // The script needs a public field for each name soldier1..soldierN, or GetField
            // returns null and SetValue throws.
            script.GetType().GetField("soldier" + i).SetValue(script, s);
            return s;
        }).ToArray();
    }

    // The mission's two messages to the player (Return_to_base).
    static void Messages(string first, string second)
    {
        var m = new GameObject("messages", typeof(GUITexture), typeof(AudioSource), typeof(Return_to_base)).GetComponent<Return_to_base>();
        // The textures carry the message strings as names, so the tests can look each message up
        // by that text with Shown.
        m.tex = Tex(first);
        m.tex_2 = Tex(second);
    }

    [Fact]
    public void TroopsBoardAtThePickUpZoneAndAreSetDownAtTheDropZone()
    {
        target_waypoint.missionNr = 21;
        Flir_script.inThird = true;
        GameObject heli = null, seated = null;
        GameObject[] waiting = null, landed = null;
        Host.Build(() =>
        {
            // The body starts 50 m up, above both cubes, which span y from -5 to 5, so nothing
            // triggers while the scene is built.
            heli = Heli(new Vector3(0, 50, 0));
            waiting = Soldiers(Zone<trigger_landing_in_21>(Vector3.zero), 4);
            landed = Soldiers(Zone<trigger_landing_21>(new Vector3(100, 0, 0)), 4);
            seated = new GameObject("Marines_sit");
            new GameObject("chinook", typeof(Chinook_marines)).GetComponent<Chinook_marines>().Marines_sit = seated;
            Messages("troops aboard", "troops delivered");
        });

        heli.transform.position = new Vector3(100, 0, 0); // the drop zone first: nobody aboard yet
        Host.RunSeconds(6);
        // The drop zone must not set down troops that were never picked up: after 6 s none of the
        // four is active.
        Assert.DoesNotContain(landed, s => s.active);

        heli.transform.position = Vector3.zero;
        Host.RunSeconds(3);
        Assert.DoesNotContain(waiting, s => s.active);
        Assert.True(seated.active);
        Assert.NotNull(Shown("troops aboard"));

        heli.transform.position = new Vector3(100, 0, 0);
        Host.RunSeconds(8);
        Assert.All(landed, s => Assert.True(s.active));
        Assert.False(seated.active);
        Assert.NotNull(Shown("troops delivered"));
        // waypoint_nr is static and not set by this test, so the 3 comes from the pick-up and drop
        // triggers.
        Assert.Equal(3, target_waypoint.waypoint_nr);
        AssertNoErrors();
    }

    // A landing zone answers the collider assigned to it whatever its object is named.
    [Theory]
    [InlineData("trigger_landing")] [InlineData("trigger_landing_21")] [InlineData("trigger_landing_30")] [InlineData("trigger_landing_vip")]
    [InlineData("trigger_landing_in")] [InlineData("trigger_landing_in_21")] [InlineData("trigger_landing_in_30")] [InlineData("trigger_landing_in_31")]
    public void ALandingZoneAnswersItsAssignedColliderWhateverItsName(string zoneType)
    {
        Type type = typeof(helicopter_script).Assembly.GetType(zoneType);
        GameObject heli = null;
        Host.Build(() =>
        {
            heli = Heli(new Vector3(0, 50, 0));
            // Renamed from "Collider" so that a zone matching the helicopter by name instead of by
            // its coll field fails this theory.
            heli.name = "body";
            var zone = new GameObject(zoneType, typeof(BoxCollider), typeof(AudioSource), type);
            zone.collider.isTrigger = true;
            zone.transform.localScale = Vector3.one * 10;
            type.GetField("coll").SetValue(zone.GetComponent(type), heli.collider);
            // Every public GameObject field gets an object of its own, so whatever a zone shows or
            // hides exists.
            foreach (FieldInfo f in type.GetFields().Where(f => f.FieldType == typeof(GameObject)))
                f.SetValue(zone.GetComponent(type), new GameObject(f.Name));
        });
        trigger_landing_in_30.splneno = true; // mission 30's troops are aboard

        // The zone sits at the origin, so moving the body from 50 m up to the origin is the entry.
        heli.transform.position = Vector3.zero;
        Host.Run(3);
        // splneno is read as a static field, hence GetValue(null); a zone type without a public
        // static splneno fails here.
        Assert.True((bool)type.GetField("splneno").GetValue(null));
        AssertNoErrors();
    }

    // Mission 13: the first group downed after the helicopter has crashed brings no report of the goal.
    [Fact]
    public void ACrashedHelicopterGetsNoReportOfAGoalMet()
    {
        target_waypoint.missionNr = 13;
        GameObject[] group = { new GameObject("enemy") };
        Host.Build(() =>
        {
            var goal = new GameObject("mission", typeof(Complete_mission_13)).GetComponent<Complete_mission_13>();
            goal.enemy = group;
            goal.enemy2 = new[] { new GameObject("enemy") };
            Messages("first group down", "all groups down");
        });
        helicopter_script.crashedHelicopter = true;
        // Destroy takes effect at the end of a frame, so the group counts as gone only during the
        // run that follows, by which time the crash flag is already set.
        UnityEngine.Object.Destroy(group[0]);
        Host.RunSeconds(3);
        // The goal still records the first group; only the message is withheld.
        Assert.True(Complete_mission_13.splneno1);
        Assert.Null(Shown("first group down"));
        AssertNoErrors();
    }

    [Fact]
    public void HoveringOverTheSurvivorLowersTheRopeAndHoistsHim()
    {
        target_waypoint.missionNr = 9;
        GameObject heli = null, rope = null, survivor = null, hoist = null, onRope = null;
        AudioSource winch = null;
        Host.Build(() =>
        {
            heli = Heli(new Vector3(0, 60, 0));
            Zone<waypoint1>(new Vector3(0, 20, 0));
            rope = new GameObject("Rope", typeof(Rescue_rope_windDown));
            rope.transform.position = new Vector3(0, 18, 0);
            new GameObject("rope control", typeof(Show_rope));
            var rescue = Zone<Rescue_trigger>(new Vector3(0, 20, 0));
            rescue.player_collider = heli;
            (winch = rescue.audio).clip = new AudioClip { length = 1 };
            // A 1 s clip that does not start on its own: it sounds only when the rescue trigger
            // plays it, and the checks at 2.5 s and later show it kept playing past its length.
            winch.playOnAwake = false;
            rescue.rescue_target = survivor = new GameObject("survivor");
            var up = (hoist = new GameObject("hoisted", typeof(Rescue_target_moveUp))).GetComponent<Rescue_target_moveUp>();
            // Five chain transforms at y = 0, 10, 20, 30 and 40; once the hoist starts, the
            // hoisted object is expected above 5 m.
            up.chain = Enumerable.Range(0, 5).Select(i => new GameObject("chain" + i) { transform = { position = new Vector3(0, 10 * i, 0) } }.transform).ToArray();
            up.vojak = onRope = new GameObject("survivor on the rope");
            new GameObject("mission", typeof(Complete_mission_9));
        });

        heli.transform.position = new Vector3(0, 20, 0);
        // 100 / 2.532 ≈ 39.5, the same factor as the speed readout; at this speed the rope must
        // stay up, though the winch already sounds.
        Dashboard_Gauges_Script.rychlostInt = 100; // passing over at 39 knots
        Host.Run(5);
        Assert.False(rope.active);
        Assert.False(onRope.active);
        Assert.True(winch.isPlaying); // at once, and on without a break while he is hoisted

        Dashboard_Gauges_Script.rychlostInt = 0;
        Host.RunSeconds(1);
        Assert.True(rope.active);
        Assert.True(rope.transform.position.y < 18);
        Assert.True(onRope.active);
        // == is used instead of Assert.Null because the variable still holds the destroyed object,
        // which Unity's equality reports as null.
        Assert.True(survivor == null);
        Assert.True(hoist.transform.position.y > 5);
        Host.RunSeconds(2.5f);
        Assert.True(winch.isPlaying);

        // Eleven seconds after the hover began, the rope and the survivor are taken in and the
        // mission has moved on to waypoint 2.
        Host.RunSeconds(7.5f);
        Assert.False(rope.active);
        Assert.False(onRope.active);
        Assert.Equal(2, target_waypoint.waypoint_nr);
        AssertNoErrors();
    }

    // The rope zone: the ropes hang and the winch sounds, without a break, while the helicopter stays; leaving takes them in.
    [Fact]
    public void LeavingTheRopeZoneBeforeTheRescueTakesTheRopesIn()
    {
        GameObject heli = null, ropes = null;
        Rope_trigger zone = null;
        Host.Build(() =>
        {
            heli = Heli(new Vector3(0, 60, 0));
            zone = Zone<Rope_trigger>(new Vector3(0, 20, 0));
            zone.player_collider = heli;
            zone.ropes = ropes = new GameObject("ropes");
            zone.audio.clip = new AudioClip { length = 1 };
            zone.audio.playOnAwake = false;
        });

        heli.transform.position = new Vector3(0, 20, 0);
        Host.RunSeconds(0.5f);
        Assert.True(ropes.active);
        Assert.True(zone.audio.isPlaying);
        Host.RunSeconds(3);
        Assert.True(zone.audio.isPlaying);

        // 60 m is outside the cube, which spans y 15 to 25; three frames are enough for the exit
        // to take the ropes in without marking a rescue.
        heli.transform.position = new Vector3(0, 60, 0);
        Host.Run(3);
        Assert.False(ropes.active);
        Assert.False(Rope_trigger.rescued);
        AssertNoErrors();
    }

    // Flying into the entering zone shows its note once: it fades out over eight seconds and goes.
    [Fact]
    public void TheEnteringNoteFadesOutOnceAndGoes()
    {
        GameObject heli = null;
        GUITexture note = null;
        Host.Build(() =>
        {
            heli = Heli(new Vector3(0, 60, 0));
            Zone<entering_trigger>(Vector3.zero);
            note = new GameObject("note", typeof(GUITexture), typeof(entering_note)).guiTexture;
            note.GetComponent<entering_note>().tex = Tex("entering");
        });

        heli.transform.position = Vector3.zero;
        Host.RunSeconds(6);
        Assert.NotNull(Shown("entering"));
        // The 0.4 to 0.6 window leaves room for frame timing; by 13 s in all, the note must no
        // longer be drawn at all.
        Assert.InRange(note.color.a, 0.4f, 0.6f); // halfway faded
        Host.RunSeconds(7);
        Assert.Null(Shown("entering"));
        AssertNoErrors();
    }

    [Fact]
    public void TheHookTriggerHooksTheBoatAndTheDropZoneReleasesIt()
    {
        target_waypoint.missionNr = 20;
        Complete_mission_20.hooked = true; // left so by the level played before
        GameObject heli = null, boat = null, hanging = null, ropes = null;
        Host.Build(() =>
        {
            new GameObject("ground", typeof(BoxCollider)).transform.localScale = new Vector3(1000, 1, 1000);
            // The helicopter starts inside the hook cube at (0, 10, 0), so the hook fires in the
            // first frames despite the hooked flag left set.
            heli = Heli(new Vector3(0, 10, 0));
            boat = new GameObject("boat");
            hanging = new GameObject("boat_chopper", typeof(BoxCollider), typeof(Rigidbody), typeof(boat_collision));
            hanging.rigidbody.useGravity = false;
            hanging.transform.parent = heli.transform;
            hanging.transform.position = new Vector3(0, 5, 0);
            hanging.GetComponent<boat_collision>().ropes = ropes = new GameObject("ropes");
            var hook = Zone<Boat_trigger_1>(new Vector3(0, 10, 0));
            hook.coll = heli;
            hook.boat1 = boat;
            hook.boat_chopper = hanging;
            var drop = Zone<Boat_trigger_2>(new Vector3(100, 5, 0));
            drop.coll = hanging;
            drop.boat2 = new GameObject("boat2");
            drop.boat_chopper = hanging;
            new GameObject("mission", typeof(Complete_mission_20));
            Messages("first boat delivered", "second boat delivered");
        });

        Host.Run(2);
        Assert.False(boat.active);
        Assert.True(hanging.active);
        Assert.Equal(2, target_waypoint.waypoint_nr);

        // Moving the parent carries the child: the hanging boat goes from (0, 5, 0) to (100, 5,
        // 0), inside the drop cube spanning y 0 to 10, so waypoint 3 is reached while the boat is
        // still attached.
        heli.transform.position = new Vector3(100, 10, 0);
        Host.Run(2);
        Assert.Equal(3, target_waypoint.waypoint_nr);
        Assert.Same(heli.transform, hanging.transform.parent);

        // The ground's top is at 0.5 m, so at 5 m/s the boat lands in under a second; the landing
        // is then expected to unparent it and destroy its ropes.
        hanging.rigidbody.velocity = new Vector3(0, -5, 0); // set down on the ground
        Host.RunSeconds(4);
        Assert.Null(hanging.transform.parent);
        Assert.True(ropes == null);
        Assert.NotNull(Shown("first boat delivered"));
        AssertNoErrors();
    }

    // Mission 20's second boat: no rotor dust while it hangs from the helicopter, dust again once it is released.
    [Fact]
    public void TheRotorRaisesDustAgainOnceTheSecondBoatIsReleased()
    {
        target_waypoint.missionNr = 20;
        Flir_script.inThird = true;
        helicopter_script.rotor_Velocity = 1;
        GameObject heli = null, hanging = null;
        Host.Build(() =>
        {
            new GameObject("ground", typeof(BoxCollider)).transform.localScale = new Vector3(1000, 1, 1000);
            heli = Heli(new Vector3(0, 40, 0));
            // An instantiated copy gets the template's name plus "(Clone)", which is what the Find
            // calls below look for.
            heli.AddComponent<sandEffect>().aqk = new GameObject("dust");
            hanging = new GameObject("boat_chopper", typeof(BoxCollider), typeof(Rigidbody));
            hanging.rigidbody.useGravity = false;
            hanging.transform.parent = heli.transform;
            hanging.transform.position = new Vector3(0, 36, 0);
            var hook = Zone<Boat_trigger_3>(new Vector3(0, 40, 0));
            hook.coll = heli;
            hook.boat1 = new GameObject("boat");
            hook.boat_chopper = hanging;
            var drop = Zone<Boat_trigger_4>(new Vector3(100, 4, 0));
            drop.coll = hanging;
            drop.boat2 = new GameObject("boat2");
            drop.boat_chopper = hanging;
        });
        Host.Run(5);
        Assert.True(hanging.active);
        // The boat hangs 4 m below the helicopter, so at 8 m it is at 4 m, 3.5 m above the
        // ground's top, and no dust may appear.
        heli.transform.position = new Vector3(50, 8, 0); // low over the ground with the boat
        Host.Run(5);
        Assert.Null(GameObject.Find("dust(Clone)"));

        // The same 4 m offset puts the boat at (100, 4, 0), the centre of the second drop cube,
        // which releases it and reaches waypoint 5.
        heli.transform.position = new Vector3(100, 8, 0);
        Host.Run(5);
        Assert.Equal(5, target_waypoint.waypoint_nr);
        Assert.NotNull(GameObject.Find("dust(Clone)"));
        AssertNoErrors();
    }

    // Mission 19 as the host builds it, with the boat and its hook trigger: left with the boat on the hook, it is flown again.
    [Fact]
    public void ABoatMissionFlownAgainAfterEndingWithTheBoatOnTheHookHooksItsBoat()
    {
        FlightScenes.Register();
        GameObject boat = null, hanging = null;
        // The builder runs on every load and reassigns boat and hanging, so each pass checks the
        // objects of its own load.
        Host.Scenes["mission19"] = () =>
        {
            FlightScenes.Flight("mission19");
            var hook = Zone<Boat_trigger_1>(new Vector3(0, 10, 100));
            hook.coll = GameObject.Find("Collider");
            hook.boat1 = boat = new GameObject("boat");
            hook.boat_chopper = hanging = new GameObject("boat_chopper");
            hanging.transform.parent = GameObject.Find("player_Helicopter").transform;
        };
        // The second pass starts with whatever static state the first left behind, the boat on the
        // hook, and the hook must still fire.
        for (int flight = 1; flight <= 2; flight++)
        {
            Host.LoadLevel("mission19");
            Host.Run(2);
            Assert.True(boat.active);
            GameObject.Find("player_Helicopter").transform.position = new Vector3(0, 10, 100);
            Host.Run(2);
            Assert.False(boat.active);
            Assert.True(hanging.active);
        }
        AssertNoErrors();
    }

    // Each mission's goal in steps (a trigger's flag, or "enemy"/"enemy2": that group destroyed) and
    // the waypoint its marker ends on.
    static readonly (int n, string[] steps, int marker)[] goals =
    {
        (20, new[] { "Boat_trigger_2.inTrigger", "Boat_trigger_4.inTrigger" }, 0),
        (21, new[] { "trigger_landing_21.splneno" }, 0),
        (22, new[] { "enemy" }, 3),
        (23, new[] { "enemy", "enemy2" }, 5),
        (24, new[] { "GUI_target_switch.target1_marked", "GUI_target_switch.target2_marked", "GUI_target_switch.target3_marked" }, 4),
        (25, new[] { "enemy", "enemy2" }, 5),
        (26, new[] { "trigger_final.splneno" }, 4),
        (27, new[] { "Rope_trigger.rescued", "trigger_landing_vip.splneno" }, 0),
        (28, new[] { "trigger_landing_vip.splneno" }, 0),
        (29, new[] { "target_waypoint.waypoint3_reached" }, 0),
        (30, new[] { "trigger_landing_30.splneno" }, 0),
        (31, new[] { "trigger_landing_in_31.splneno" }, 0),
    };

    /// <summary>
    /// One case per step, with the index naming the step held back until after the first check:
    /// twelve missions with 18 steps in all give 18 cases, and mission 24, for example, gives (24,
    /// 0), (24, 1) and (24, 2).
    /// </summary>
    public static TheoryData<int, int> MissionAndLastStep()
    {
        var data = new TheoryData<int, int>();
        foreach (var g in goals)
            for (int i = 0; i < g.steps.Length; i++) data.Add(g.n, i);
        return data;
    }

    [Theory, MemberData(nameof(MissionAndLastStep))]
    public void AMissionIsWonOnlyBackAtBaseAfterEveryStepOfItsGoal(int n, int last)
    {
        var (_, steps, marker) = goals.Single(g => g.n == n);
        target_waypoint.missionNr = n;
        Assembly game = typeof(helicopter_script).Assembly;
        Type type = game.GetType("Complete_mission_" + n);
        Component goal = Make("mission", typeof(GUITexture), typeof(AudioSource), typeof(Mission_complete), type).GetComponent(type);
        // Each GameObject[] field gets two live enemies, so a group counts as destroyed only once
        // a step destroys it.
        foreach (FieldInfo f in type.GetFields().Where(f => f.FieldType == typeof(GameObject[])))
            f.SetValue(goal, new[] { new GameObject("enemy"), new GameObject("enemy") });
        // A step without a dot names a group field whose objects are destroyed, while "Type.field"
        // sets that static bool to true, so "Boat_trigger_2.inTrigger" sets
        // Boat_trigger_2.inTrigger.
        Action<string> reach = s =>
        {
            string[] step = s.Split('.');
            if (step.Length == 1)
                foreach (GameObject e in (GameObject[])type.GetField(s).GetValue(goal)) UnityEngine.Object.Destroy(e);
            else
                game.GetType(step[0]).GetField(step[1]).SetValue(null, true);
        };

        // The three phases check the order the goal needs: at base the level is not saved until
        // every step is done, finishing away from base is not enough, and only the return to base
        // saves level n as 1.
        Refuel_Script.inRefuelCollider = true;
        foreach (string s in steps.Where((s, i) => i != last)) reach(s);
        Host.Run(3);
        Assert.Equal(0, PlayerPrefs.GetInt("level" + n)); // every step but one, at base

        Refuel_Script.inRefuelCollider = false;
        reach(steps[last]);
        Host.Run(3);
        Assert.Equal(0, PlayerPrefs.GetInt("level" + n)); // every step, away from base

        Refuel_Script.inRefuelCollider = true;
        Host.Run(2);
        Assert.Equal(1, PlayerPrefs.GetInt("level" + n));
        // The marker comes from the table, for example 5 for missions 23 and 25 and 0 for mission
        // 21.
        Assert.Equal(marker, target_waypoint.waypoint_nr);
        AssertNoErrors();
    }
}
