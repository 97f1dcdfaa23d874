/*
 * Xunit tests of the enemy threats: a SAM launcher and flares, a machine gun and the game-over
 * retry, hits on a vehicle, a building and soldiers, short rocket launchers with an RPG, and the
 * fire stages of a fail zone. Prefab keeps templates under an inactive shelf so only their
 * instantiated copies run; Child parents objects at a local offset. Helicopter builds the player
 * body with a trigger main rotor; Zone builds a 200 by 19 by 200 trigger box around the origin and
 * wires its script's player field to that helicopter, so Helicopter must be called first within a
 * build. The scripts share state through static fields such as crashedHelicopter, health,
 * inRadius, rocket_target and the fired flags, which the tests read and sometimes set.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ThreatsTests : EngineTest
{
    /// <summary>
    /// One shelf per test: xUnit makes a new class instance for each test, so the shelf is built
    /// afresh the first time Prefab runs in it.
    /// </summary>
    GameObject shelf;

    // A prefab: kept under an inactive object, so it never runs; its copies do. Call inside Host.Build.
    GameObject Prefab(string name, params Type[] types)
    {
        // Created on first use; every later prefab of the test lands under the same inactive
        // object.
        if (shelf == null) { shelf = new GameObject("prefabs"); shelf.SetActive(false); }
        return Child(shelf, name, Vector3.zero, types);
    }

    static GameObject Child(GameObject parent, string name, Vector3 localPosition, params Type[] types)
    {
        var go = new GameObject(name, types);
        // The parent is set before localPosition, so the offset is taken relative to the parent.
        go.transform.parent = parent.transform;
        go.transform.localPosition = localPosition;
        return go;
    }

    // The helicopter hovers 9 m up. Its hull is inside the threat zones (up to 9.5 m); its main rotor's
    // disc above stays out of them: the rotor crashes on any trigger but a bullet, and the stand-in has
    // no layer matrix to keep it apart from zones.
    static GameObject Helicopter(Vector3 position)
    {
        new GameObject("warning_sound_GO", typeof(AudioSource));
        var heli = new GameObject("player_Helicopter", typeof(Rigidbody), typeof(BoxCollider)) { tag = "Player" };
        heli.rigidbody.useGravity = false;
        heli.transform.position = position;
        // With the hull at y = 9, the rotor's centre is at 10.5 and its scaled 1 m height spans y
        // 10 to 11, clear of a zone top at 9.5.
        GameObject rotor = Child(heli, "main_Rotor", new Vector3(0, 1.5f, 0), typeof(BoxCollider), typeof(MeshRenderer), typeof(Rotor_Destruction_Script));
        rotor.transform.localScale = new Vector3(8, 1, 8);
        rotor.collider.isTrigger = true;
        rotor.GetComponent<Rotor_Destruction_Script>().rotor_Name = "MainRotor";
        rotor.GetComponent<Rotor_Destruction_Script>().smoke = new GameObject("smoke");
        return heli;
    }

    static GameObject Zone(Type script)
    {
        var zone = new GameObject("radius", typeof(BoxCollider), script);
        // Centred at the origin, the box reaches 100 m out in x and z and 9.5 m up and down.
        zone.transform.localScale = new Vector3(200, 19, 200);
        zone.collider.isTrigger = true;
        // Finds the helicopter by name, so it must already exist; reflection sets the player field
        // that each threat script declares for itself.
        script.GetField("player").SetValue(zone.GetComponent(script), GameObject.Find("player_Helicopter"));
        return zone;
    }

    [Fact]
    public void SamFiresOnEntryAFlareDrawsItsMissileOffAndAnUndecoyedMissileWrecksTheRotor()
    {
        GameObject heli = null;
        Host.Build(() =>
        {
            // At z = -150 the helicopter is outside the zone, which ends at z = -100, so nothing
            // fires during the first frames.
            heli = Helicopter(new Vector3(0, 9, -150));
            Child(heli, "rotor_down", new Vector3(0, 0, -2));
            Zone(typeof(rocket_radius));
            var launcher = new GameObject("raketomet", typeof(raketomet_rotation));
            launcher.transform.position = new Vector3(0, 60, 40);
            Child(launcher, "spawnPoint", Vector3.zero);
            GameObject note = Prefab("incoming", typeof(GUITexture), typeof(incoming_note));
            note.GetComponent<incoming_note>().incoming_tex = Tex("incoming_note");
            GameObject rocket = Prefab("rocket", typeof(BoxCollider), typeof(rocket_destroy));
            rocket.collider.isTrigger = true;
            var homing = rocket.GetComponent<rocket_destroy>();
            // The rocket homes with Speed 20 and Turn 5 and is handed the incoming-note prefab.
            homing.Speed = 20; homing.Turn = 5; homing.incomingPrefab = note;
            launcher.GetComponent<raketomet_rotation>().rocketPrefab = rocket.transform;
            var warning = new GameObject("incoming_missile", typeof(GUITexture), typeof(incoming_missile));
            warning.guiTexture.texture = Tex("INCOMING");
            var flares = new GameObject("flares", typeof(GUITexture), typeof(Flare_script));
            flares.transform.position = new Vector3(0.9f, 0.5f, 0);
            var button = flares.GetComponent<Flare_script>();
            // Both flare prefabs carry the Player tag, as the helicopter does, and move at speeds
            // 7 and 3.
            button.flare_prefab_left = Prefab("flare_left", typeof(Flares_left));
            button.flare_prefab_left.tag = "Player";
            button.flare_prefab_left.GetComponent<Flares_left>().Speed = 7;
            button.flare_prefab_right = Prefab("flare_right", typeof(Flares_right));
            button.flare_prefab_right.tag = "Player";
            button.flare_prefab_right.GetComponent<Flares_right>().Speed = 3;
        });

        Host.Run(10);
        Assert.Null(Shown("INCOMING"));
        heli.transform.position = new Vector3(0, 9, 0);   // into the launcher's radius
        Host.Run(3);
        Assert.NotNull(Shown("INCOMING"));
        // The launcher has made a copy of the rocket prefab, which Unity names rocket(Clone).
        Assert.NotNull(GameObject.Find("rocket(Clone)"));

        Host.RunSeconds(0.3f);
        Host.Tap(1050, 350);   // the flare button (1022..1132 x 320..395 at 1136x640)
        Host.RunSeconds(10);   // the missile chases the flare until its 10 s fuse runs out
        Assert.Equal(58, Flare_script.flare_number);
        // After the flare the missile is gone, the warning cleared and the helicopter intact.
        Assert.Null(GameObject.Find("rocket(Clone)"));
        Assert.Null(Shown("INCOMING"));
        Assert.False(helicopter_script.crashedHelicopter);

        Host.RunSeconds(20);   // reloaded 30 s after the first shot; the flares have drifted far off
        Assert.NotNull(Shown("INCOMING"));
        Host.RunSeconds(3);
        // With no flare near, the second missile reaches the rotor: the helicopter crashes and
        // main_Rotor is destroyed.
        Assert.True(helicopter_script.crashedHelicopter);
        Assert.Null(GameObject.Find("main_Rotor"));
        Assert.Null(Shown("INCOMING"));
        AssertNoErrors();
    }

    [Fact]
    public void MachineGunFireWrecksTheRotorAndGameOverRetryReloadsTheLevel()
    {
        Host.Scenes["mission3"] = () =>
        {
            GameObject heli = Helicopter(new Vector3(0, 9, 0));
            // The rotor's explosion prefab; its copies are counted later as boom(Clone).
            heli.transform.Find("main_Rotor").GetComponent<Rotor_Destruction_Script>().explosion_Prefab = Prefab("boom", typeof(AudioSource));
            Zone(typeof(machine_gun_radius));
            // The gun sits 40 m ahead and 30 m up and fires from GUNspawnPoint; bullets spawn a
            // copy of flash on impact.
            var gun = new GameObject("machine_gun", typeof(AudioSource), typeof(machine_gun));
            gun.transform.position = new Vector3(0, 30, 40);
            Child(gun, "GUNspawnPoint", Vector3.zero);
            GameObject flash = Prefab("flash");
            GameObject bullet = Prefab("enemy_machine_gun_bullet", typeof(Rigidbody), typeof(BoxCollider), typeof(enemy_machine_gun_bullet_collision));
            bullet.rigidbody.useGravity = false;
            bullet.GetComponent<enemy_machine_gun_bullet_collision>().explosionImpact = flash;
            gun.GetComponent<machine_gun>().rocketPrefab = bullet.transform;
            gun.GetComponent<machine_gun>().machine_gun_effect = flash.transform;
            // The game-over panel is centred on screen with a 200 by 100 inset.
            var gameOver = new GameObject("game_over", typeof(GUITexture), typeof(GUI_GameOver));
            gameOver.transform.position = new Vector3(0.5f, 0.5f, 0);
            gameOver.guiTexture.pixelInset = new Rect(-100, 0, 200, 100);
            gameOver.GetComponent<GUI_GameOver>().gameOverTexture = Tex("GAME OVER");
        };
        // Retry goes through temp_scene, whose script then loads the level again.
        Host.Scenes["temp_scene"] = () => new GameObject("loading", typeof(temp_scene));
        Host.LoadLevel("mission3");

        Host.RunSeconds(1.5f);
        // The rotor starts at 50 and the first hits land within 1.5 s.
        Assert.InRange(Rotor_Destruction_Script.health, 1, 49);
        Assert.False(helicopter_script.crashedHelicopter);
        Host.RunSeconds(11);   // bursts of 2-point hits bring the rotor from 50 to 0; the screen follows 2 s later
        Assert.True(helicopter_script.crashedHelicopter);
        Assert.Equal(1, Count("boom(Clone)"));   // one explosion, though the bullets still in flight hit the wrecked rotor
        Assert.NotNull(Shown("GAME OVER"));

        Host.Tap(568, 70);   // the game-over screen: 468..668 x 20..120
        Host.Run(1);
        // One frame after the tap the loading scene is up; one more and it shows "0 %" and has
        // loaded mission3 again, with health back at 50.
        Assert.Equal("temp_scene", Application.loadedLevelName);
        Host.Run(1);
        Assert.NotNull(Shown("0 %"));
        Assert.Equal("mission3", Application.loadedLevelName);
        Assert.Equal(50, Rotor_Destruction_Script.health);
        AssertNoErrors();
    }

    /// <summary>
    /// Each shot flies along +z at 50 m/s with gravity off, so from 3 m before its target it
    /// arrives in about 0.06 s; its kind is set only by the name given.
    /// </summary>
    static GameObject Fire(string projectile, Vector3 from)
    {
        GameObject shot = Make(projectile, typeof(Rigidbody), typeof(BoxCollider));
        shot.rigidbody.useGravity = false;
        shot.transform.position = from;
        shot.rigidbody.velocity = new Vector3(0, 0, 50);
        return shot;
    }

    [Fact]
    public void HitsDestroyAVehicleABuildingAndASoldierAndAShotNearbyMakesASoldierFlee()
    {
        GameObject vehicle = null, building = null, soldier = null, runner = null, escape = null, dropper = null, fleer = null;
        Host.Build(() =>
        {
            // One explosion and one vrak prefab serve both the vehicle and the building.
            GameObject boom = Prefab("explosion"), wreck = Prefab("vrak");
            vehicle = new GameObject("humvee", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(Destruct));
            vehicle.rigidbody.useGravity = false;
            vehicle.GetComponent<Destruct>().explosion_Prefab = boom;
            vehicle.GetComponent<Destruct>().vrak_Prefab = wreck;
            // The building has no Rigidbody, so a hit destroys it outright and leaves a vrak copy.
            building = new GameObject("house", typeof(BoxCollider), typeof(Destruct_building));
            building.transform.position = new Vector3(20, 0, 0);
            building.GetComponent<Destruct_building>().explosion_Prefab = boom;
            building.GetComponent<Destruct_building>().vrak_Prefab = wreck;
            soldier = new GameObject("soldier", typeof(Rigidbody), typeof(CapsuleCollider), typeof(Animator), typeof(Destruction_terrorist));
            soldier.rigidbody.useGravity = false;
            soldier.transform.position = new Vector3(40, 0, 0);
            soldier.GetComponent<Destruction_terrorist>().coll = soldier.collider;
            // klecici makes the soldier set the kleknout bool as soon as the build is done.
            soldier.GetComponent<Destruction_terrorist>().klecici = true;

            // The runner walks route with iMove at speed 2; escape holds the point it flees to, at
            // z = 30.
            runner = new GameObject("runner", typeof(Rigidbody), typeof(BoxCollider), typeof(Animator), typeof(iMove), typeof(Destruction_terrorist));
            runner.rigidbody.useGravity = false;
            runner.transform.position = new Vector3(60, 0, 0);
            runner.GetComponent<Destruction_terrorist>().coll = runner.collider;
            runner.GetComponent<Destruction_terrorist>().walk = true;
            GameObject route = new GameObject("route");
            Child(route, "p", new Vector3(60, 0, -30));
            escape = new GameObject("escape");
            Child(escape, "p", new Vector3(60, 0, 30));
            runner.GetComponent<iMove>().speed = 2;
            runner.GetComponent<iMove>().pathContainer = route.transform;
            runner.GetComponent<iMove>().New_pathContainer = escape.transform;
            // A 5 m trigger sphere around the runner with terrorist_trigger notices shots passing
            // close by.
            GameObject alert = Child(runner, "alert", Vector3.zero, typeof(SphereCollider), typeof(terrorist_trigger));
            alert.GetComponent<SphereCollider>().radius = 5;
            alert.collider.isTrigger = true;
            alert.GetComponent<terrorist_trigger>().anim = runner.GetComponent<Animator>();
            alert.GetComponent<terrorist_trigger>().zalehavaci = false;

            // Two walkers without iMove: the one at x = 80 has zalehavaci set, the one at x = 100
            // has it cleared.
            foreach (var (x, dropsDown) in new[] { (80, true), (100, false) })
            {
                GameObject walker = new GameObject("walker", typeof(Rigidbody), typeof(BoxCollider), typeof(Animator), typeof(Destruction_terrorist));
                walker.rigidbody.useGravity = false;
                walker.transform.position = new Vector3(x, 0, 0);
                walker.GetComponent<Destruction_terrorist>().coll = walker.collider;
                walker.GetComponent<Destruction_terrorist>().walk = true;   // walking along a tween, no iMove
                GameObject sense = Child(walker, "alert", Vector3.zero, typeof(SphereCollider), typeof(terrorist_trigger));
                sense.GetComponent<SphereCollider>().radius = 5;
                sense.collider.isTrigger = true;
                sense.GetComponent<terrorist_trigger>().anim = walker.GetComponent<Animator>();
                sense.GetComponent<terrorist_trigger>().zalehavaci = dropsDown;
                if (dropsDown) dropper = walker; else fleer = walker;
            }
        });
        // Already set when Build returns, before any shot.
        Assert.True(soldier.GetComponent<Animator>().GetBool("kleknout"));

        // Missiles start 3 m before the vehicle and the building, a bullet 3 m before the standing
        // soldier.
        Fire("missile", new Vector3(0, 0, -3));
        Fire("missile", new Vector3(20, 0, -3));
        Fire("machine_gun_bullet", new Vector3(40, 0, -3));
        Fire("machine_gun_bullet", new Vector3(63, 0, -10));   // passes 3 m beside the runner
        Fire("machine_gun_bullet", new Vector3(83, 0, -10));   // and beside each walker
        Fire("machine_gun_bullet", new Vector3(103, 0, -10));
        Host.RunSeconds(0.5f);

        Assert.True(vehicle);   // a vehicle with a rigidbody is hidden and made a trigger, to respawn
        Assert.False(vehicle.renderer.enabled);
        Assert.True(vehicle.collider.isTrigger);
        Assert.False(building);
        Assert.NotNull(GameObject.Find("vrak(Clone)"));
        Assert.True(soldier.GetComponent<Animator>().GetBool("die"));
        Assert.False(soldier.collider.enabled);
        Assert.Null(soldier.rigidbody);

        // The alert switched iMove to the escape path and raised its speed from 2 to 5.
        iMove mover = runner.GetComponent<iMove>();
        Assert.True(runner.GetComponent<Animator>().GetBool("run"));
        Assert.True(dropper.GetComponent<Animator>().GetBool("down"));
        Assert.True(fleer.GetComponent<Animator>().GetBool("run"));
        Assert.Equal(5, mover.speed);
        Assert.Same(escape.transform, mover.pathContainer);
        Host.RunSeconds(1);
        // From z 0 toward the escape point at z 30, one second at 5 m/s puts the runner near z 5.
        Assert.InRange(runner.transform.position.z, 5, 9);   // running to the escape point at 5 m/s
        // Nine seconds after the shot every alerted soldier walks again and the runner's speed is
        // back to 2.
        Host.RunSeconds(8);
        Assert.Equal(2, mover.speed);
        Assert.True(runner.GetComponent<Animator>().GetBool("walk"));
        Assert.False(dropper.GetComponent<Animator>().GetBool("down"));   // up again and walking on
        Assert.True(dropper.GetComponent<Animator>().GetBool("walk"));
        Assert.False(fleer.GetComponent<Animator>().GetBool("run"));
        Assert.True(fleer.GetComponent<Animator>().GetBool("walk"));
        AssertNoErrors();
    }

    static int Count(string name)
    {
        // Every GameObject has a Transform, so going through all components reaches each active
        // object, and Distinct counts it once however many components it has; FindObjectsOfType
        // skips inactive objects, so shelf templates are not counted.
        return UnityEngine.Object.FindObjectsOfType(typeof(Component)).Select(c => ((Component)c).gameObject).Distinct().Count(g => g.name == name);
    }

    [Fact]
    public void ShortLaunchersKeepTheirTargetPastTheirOwnRocketAndHoldFireOnceItCrashesTheRpgAimsAtTheNearest()
    {
        GameObject nearFlare = null;
        Host.Build(() =>
        {
            GameObject heli = Helicopter(new Vector3(0, 9, 0));
            GameObject rocket = Prefab("rocket_short", typeof(Rigidbody), typeof(BoxCollider));
            rocket.rigidbody.useGravity = false;
            rocket.rigidbody.velocity = new Vector3(0, 50, 0);   // it climbs out of the zones
            // Both short launcher kinds get their own zone, a launcher 40 m ahead and the shared
            // rocket prefab and target, set through reflection since the two classes are separate.
            foreach (var (zone, script, spawnPoint) in new[] { (typeof(rocket_radius_short), typeof(raketomet_rotation_short), "spawnPoint_short"),
                (typeof(rocket_radius_short_2), typeof(raketomet_rotation_short_2), "spawnPoint_short_2") })
            {
                Zone(zone);
                var launcher = new GameObject("raketomet", script);
                launcher.transform.position = new Vector3(0, 0, 40);
                Child(launcher, spawnPoint, Vector3.zero);
                script.GetField("rocketPrefab").SetValue(launcher.GetComponent(script), rocket.transform);
                script.GetField("target").SetValue(launcher.GetComponent(script), heli.transform);
            }

            Zone(typeof(rpg_radius));
            var rpg = new GameObject("rpg", typeof(rpg_rotation));
            rpg.transform.position = new Vector3(0, 9, 30);   // 30 m from the helicopter
            Child(rpg, "spawnPoint", Vector3.zero);
            rpg.GetComponent<rpg_rotation>().rocketPrefab = Prefab("rpg_rocket", typeof(AudioSource)).transform;
            // Both flares carry the Player tag; the RPG aims at this one, 10 m from it, rather
            // than the one 20 m away.
            nearFlare = new GameObject("flare") { tag = "Player" };
            nearFlare.transform.position = new Vector3(0, 9, 20);   // 10 m from the rpg
            new GameObject("flare") { tag = "Player" }.transform.position = new Vector3(0, 9, 10);   // 20 m
        });

        Host.RunSeconds(1);
        // One rocket per short launcher and one RPG rocket after the first second.
        Assert.Equal(2, Count("rocket_short(Clone)"));
        Assert.True(rocket_radius_short.inRadius);
        Assert.True(rocket_radius_short_2.inRadius);
        Assert.Same(nearFlare.transform, rpg_rotation.rocket_target);
        Assert.Equal(1, Count("rpg_rocket(Clone)"));

        // Marking the helicopter crashed stops the launchers: 30 s later, past every reload, the
        // counts are unchanged.
        helicopter_script.crashedHelicopter = true;
        Host.RunSeconds(30);   // all three launchers have reloaded; the helicopter is down
        Assert.Equal(2, Count("rocket_short(Clone)"));
        Assert.Equal(1, Count("rpg_rocket(Clone)"));
        AssertNoErrors();
    }

    [Fact]
    public void AGunExplosionInAFailZoneStartsItsFourFireStagesOneAfterAnother()
    {
        GameObject explosion = null;
        Host.Build(() =>
        {
            // No helicopter is built here, so the zone's player field is set to null.
            Zone(typeof(failed_radius));
            explosion = Prefab("gun_explosion", typeof(Rigidbody), typeof(BoxCollider));
            explosion.rigidbody.useGravity = false;
        });
        Host.Run(1);
        // A copy of the explosion, placed at the origin inside the zone, starts the first stage
        // within two frames.
        UnityEngine.Object.Instantiate(explosion, Vector3.zero, Quaternion.identity);
        Host.Run(2);
        Assert.True(failed_radius.fired);
        Assert.False(failed_radius.fired2);
        Host.RunSeconds(0.5f);
        Assert.True(failed_radius.fired2);
        Assert.False(failed_radius.fired3);
        Host.RunSeconds(0.9f);   // 0.8 s after the second stage
        Assert.True(failed_radius.fired3);
        Assert.False(failed_radius.fired4);
        Host.RunSeconds(1.2f);   // 1.1 s after the third
        Assert.True(failed_radius.fired4);
        AssertNoErrors();
    }
}
