/*
 * Exercises the helicopter's weapon and FLIR scripts. Each test sets the vehicle and view flags,
 * then builds a small scene through Host.Build using the helpers' prefabs, buttons, counters and
 * targets. It taps or presses screen points, steps frames, and checks ammunition counters,
 * spawned-object counts, target health and destroyed targets. Prefabs live under one inactive
 * holder, so the counts in the tests take in only copies made by Instantiate. Many results are
 * static fields (Flir_script view flags, target_helfires.locked, apache_gun.bullet_amount), and
 * some tests write these directly to put a script in a given state before or between frames.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WeaponsTests : EngineTest
{
    /// <summary>
    /// Created on first use by Prefab; xUnit makes a new test-class instance for each test, so each
    /// test gets its own holder.
    /// </summary>
    GameObject prefabs;

    /// <summary>A prefab: kept out of the scene, under an inactive holder, until Instantiate copies it.</summary>
    GameObject Prefab(string name, params Type[] components)
    {
        // The holder is made inactive before any child is added, so every prefab under it stays
        // inactive in the scene.
        if (prefabs == null) { prefabs = new GameObject("prefabs"); prefabs.SetActive(false); }
        var p = new GameObject(name);
        p.transform.parent = prefabs.transform;
        foreach (Type t in components) p.AddComponent(t);
        return p;
    }

    /// <summary>A screen button (GUITexture at a viewport point) with its script and blank textures.</summary>
    static T Button<T>(string name, float x, float y) where T : MonoBehaviour
    {
        var go = new GameObject(name, typeof(GUITexture), typeof(AudioSource), typeof(T));
        go.transform.position = new Vector3(x, y, 0);
        Texture2D.FillFields(go.GetComponent<T>());
        // Returns the script itself so callers can set a field on it in the same expression, as
        // with projectile.
        return go.GetComponent<T>();
    }

    static void Counter(string name, Type script)
    {
        // The counter script is passed as a Type, so its public Text field is set by reflection to
        // the TextMesh it writes; for a script without such a field, GetField returns null and
        // SetValue throws.
        var go = new GameObject(name, typeof(TextMesh), typeof(MeshRenderer), script);
        script.GetField("Text").SetValue(go.GetComponent(script), go.GetComponent<TextMesh>());
    }

    static GameObject Target(string name, GameObject explosion, GameObject wreck)
    {
        // The Enemy tag is what the mission test counts survivors by; explosion and wreck may be
        // null where a test does not look for them.
        var go = new GameObject(name, typeof(BoxCollider), typeof(Destruct)) { tag = "Enemy" };
        go.transform.localScale = Vector3.one * 4;
        go.GetComponent<Destruct>().explosion_Prefab = explosion;
        go.GetComponent<Destruct>().vrak_Prefab = wreck;
        return go;
    }

    GameObject Missile(string name, bool startsAsTrigger)
    {
        // Gravity is off, so only the homing script moves it; the Hellfire starts solid and the
        // artillery shell starts as a trigger, and each missile gets its own fresh explosion
        // prefab.
        GameObject m = Prefab(name, typeof(Rigidbody), typeof(BoxCollider), typeof(Homing_artillery));
        m.rigidbody.useGravity = false;
        m.collider.isTrigger = startsAsTrigger;
        m.transform.localScale = new Vector3(1, 1, 4);
        Homing_artillery h = m.GetComponent<Homing_artillery>();
        h.Speed = 100; h.Turn = 5; h.explosionPrefab = Prefab("explosion");
        return m;
    }

    /// <summary>
    /// FindObjectsOfType returns active objects only, so spawned copies are counted and prefabs
    /// under the inactive holder are not.
    /// </summary>
    static int Count<T>() { return UnityEngine.Object.FindObjectsOfType(typeof(T)).Length; }

    [Fact]
    public void HoldingTheGunButtonFiresFromTheSpawnPointHitsTheTargetAndStopsAtZero()
    {
        PlayerPrefs.SetString("vehicle", "apache");
        // No Flir_script is built here, so the third-person flag is set by hand; in this view the
        // gun fires from spawnPointOutFlir.
        Flir_script.inThird = true;
        GameObject bullet = Prefab("machine_gun_bullet", typeof(Rigidbody), typeof(BoxCollider));
        bullet.transform.localScale = Vector3.one * 0.2f;
        GameObject tank = null;
        Host.Build(() =>
        {
            new GameObject("Flir_camera"); new GameObject("Cockpit_camera");
            // The spawn point at x = 3 is in line with the tank at (3, 0, 8).
            new GameObject("spawnPointOutFlir").transform.position = new Vector3(3, 0, 0);
            apache_gun gun = new GameObject("gun", typeof(AudioSource), typeof(apache_gun)).GetComponent<apache_gun>();
            gun.bulletPrefab = bullet.transform;
            gun.machine_gun_effect = Prefab("muzzle_flash").transform;
            gun.weapon_Fire_Delay = 0.1f;
            Button<GUI_gun>("GUI_gun", 0.9f, 0.2f);
            Counter("Text_gun", typeof(Text_gun));
            tank = Target("tank", null, null);
            tank.transform.position = new Vector3(3, 0, 8);
        });
        Host.Run(2);
        Assert.NotNull(Shown("Gun: 1200"));

        Host.Press(1050, 120, 30);
        Host.Run(60);
        // The bullet prefab sits under the inactive holder and the muzzle flash has no Rigidbody,
        // so every Rigidbody counted is a fired bullet; each shot uses two rounds, so 10 shots
        // would leave 1200 - 20 = 1180.
        int shots = Count<Rigidbody>();
        Assert.True(shots > 1);
        Assert.Equal(1200 - 2 * shots, apache_gun.bullet_amount);
        Assert.NotNull(Shown("Gun: " + apache_gun.bullet_amount));
        // Every bullet stays at the spawn point's x of 3, and every one hits: the tank's health
        // falls from 20 by one per shot.
        Assert.All(UnityEngine.Object.FindObjectsOfType(typeof(Rigidbody)), b => Assert.Equal(3f, ((Rigidbody)b).transform.position.x, 3));
        Assert.Equal(20 - shots, tank.GetComponent<Destruct>().health);

        // With two rounds left, the held press fires exactly one more shot and the counter stops
        // at 0.
        apache_gun.bullet_amount = 2;
        Host.Press(1050, 120, 30);
        Host.Run(32);
        Assert.Equal(shots + 1, Count<Rigidbody>());
        Assert.NotNull(Shown("Gun: 0"));

        // Without the out-of-FLIR spawn point the gun still runs its count, with no shot and no muzzle flash.
        UnityEngine.Object.Destroy(GameObject.Find("spawnPointOutFlir"));
        // Destroy takes effect at the end of the frame, so one frame runs before the ammunition is
        // reset.
        Host.Run(1);
        apache_gun.bullet_amount = 2;
        Host.Press(1050, 120, 30);
        Host.Run(32);
        Assert.NotNull(Shown("Gun: 0"));
        Assert.Equal(shots + 1, Count<Rigidbody>());
        AssertNoErrors();
    }

    [Fact]
    public void TheSniperShotHitsTheVehicleInItsSightsAndTheIconComesBackAfterTheReload()
    {
        GameObject aside = null, aimed = null, icon = null;
        Host.Build(() =>
        {
            // The truck is 30 m to the side, and the tank is at the origin, straight ahead of the
            // sniper camera at z = -100, which keeps its default rotation and looks along +z.
            aside = Target("truck", Prefab("explosion"), Prefab("wreck"));
            aside.transform.position = new Vector3(30, 0, 0);
            aimed = Target("tank", Prefab("explosion"), Prefab("wreck"));
            icon = new GameObject("sniper_icon", typeof(GUITexture));
            icon.transform.position = new Vector3(0.9f, 0.2f, 0);
            icon.guiTexture.texture = Tex("sniper_btn");
            // A 100 px inset centred on the icon's position gives the tap below an area to land
            // in.
            icon.guiTexture.pixelInset = new Rect(-50, -50, 100, 100);
            Sniper_gun sniper = new GameObject("sniper_camera", typeof(Sniper_gun)).GetComponent<Sniper_gun>();
            sniper.transform.position = new Vector3(0, 0, -100);
            sniper.sniper_gun_icon = icon;
        });
        Host.Run(2);
        // A tap on the icon fires: only the aimed tank loses a point, going from 20 to 19, and the
        // icon is hidden.
        Host.Tap(1022, 128);
        Host.Run(2);
        Assert.Null(Shown("sniper_btn"));
        Assert.Equal(20, aside.GetComponent<Destruct>().health);
        Assert.Equal(19, aimed.GetComponent<Destruct>().health);

        // The icon is drawn again 1.1 s after the shot.
        Host.RunSeconds(1.1f);
        Assert.NotNull(Shown("sniper_btn"));
        AssertNoErrors();
    }

    [Fact]
    public void ParticleHitLogsTheFirstParticleOnlyWhenTheEmitterHasOne()
    {
        ParticleEmitter emitter = Make("impact_sparks", typeof(ParticleEmitter), typeof(ParticleHit)).particleEmitter;
        // Two frames with an empty emitter must log no error.
        Host.Run(2);
        AssertNoErrors();
        // With one live particle, the script writes its line to the log.
        emitter.particles = new[] { new Particle { energy = 5 } };
        Host.Run(1);
        Assert.Contains("Hit Surface.", Host.Log);
        AssertNoErrors();
    }

    [Fact]
    public void EachRocketTapLaunchesAPairAndTheCounterFalls()
    {
        PlayerPrefs.SetString("vehicle", "apache");
        Flir_script.inThird = true;
        GameObject hydra = Prefab("hydra", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer), typeof(hydra_collision));
        Host.Build(() =>
        {
            apache_rockets pods = new GameObject("pods", typeof(apache_rockets)).GetComponent<apache_rockets>();
            pods.bulletPrefab = hydra.transform;
            pods.rocket_spawnPointL = new GameObject("rocket_spawnPointL");
            pods.rocket_spawnPointL.transform.position = new Vector3(-2, 0, 0);
            pods.rocket_spawnPointR = new GameObject("rocket_spawnPointR");
            pods.rocket_spawnPointR.transform.position = new Vector3(2, 0, 0);
            Button<GUI_rockets>("GUI_rockets", 0.9f, 0.4f);
            Counter("Text_rockets", typeof(Text_rockets));
        });
        Host.RunSeconds(1);
        Assert.NotNull(Shown("Hydra: 38"));

        // Each short press launches one pair, one rocket from each spawn point on either side,
        // counted as two hydra_collision objects, while the counter falls by one.
        Host.Press(1050, 270, 2);
        Host.Run(3);
        Assert.NotNull(Shown("Hydra: 37"));
        Assert.Equal(2, Count<hydra_collision>());

        Host.Press(1050, 270, 2);
        // After the second press the counter reads 36 and two more rockets are counted.
        Host.RunSeconds(1.1f);
        Assert.NotNull(Shown("Hydra: 36"));
        Assert.Equal(4, Count<hydra_collision>());
        AssertNoErrors();
    }

    /// <summary>The player's helicopter 100 m from a target, the FLIR camera on it looking at the target, in FLIR view.</summary>
    Camera FlirOnTarget(string targetName)
    {
        // No Flir_script is created here, so the FLIR flag is set by hand before the build.
        Flir_script.inFlir = true;
        Camera flir = null;
        Host.Build(() =>
        {
            // The target stays at the origin; the helicopter and camera share (0, 20, -100), 100 m
            // behind and 20 m up, and LookAt puts the target in the middle of the FLIR picture.
            Target(targetName, Prefab("explosion"), Prefab("wreck"));
            new GameObject("player_Helicopter").transform.position = new Vector3(0, 20, -100);
            flir = new GameObject("Flir_camera", typeof(Camera)).GetComponent<Camera>();
            flir.transform.position = new Vector3(0, 20, -100);
            flir.transform.LookAt(Vector3.zero);
        });
        return flir;
    }

    [Fact]
    public void TargetUnderTheFlirCrosshairIsLockedAndAHellfireDestroysIt()
    {
        PlayerPrefs.SetString("vehicle", "apache");
        Camera flir = FlirOnTarget("tank");
        GameObject missile = Missile("missile", false);
        Host.Build(() =>
        {
            target_helfires lockOn = new GameObject("target_helfires", typeof(GUITexture), typeof(target_helfires)).GetComponent<target_helfires>();
            lockOn.FlirCamera = flir;
            lockOn.cTexture = Tex("lock_box");
            lockOn.dTexture = Tex("lock_box_red");
            new GameObject("GUI_Hud", typeof(GUITexture), typeof(GUI_Hud));
            // cross_active shows the crosshair, GUI_target_switch in the corner is the lock
            // button, and the Create_missile button gets the missile prefab.
            Button<cross_active>("cross_active", 0.5f, 0.5f);
            Button<GUI_target_switch>("GUI_target_switch", 0, 0);
            Button<Create_missile>("hellfire_btn", 0.9f, 0.5f).projectile = missile;
            Counter("Text_hellfire", typeof(Text_hellfire));
        });
        Host.Run(2);
        Assert.NotNull(Shown("cross_active_tex"));
        Assert.NotNull(Shown("Hellfire: 8"));

        // Tapping the target switch locks onto the tank under the crosshair, and its box is drawn
        // around the screen point (580, 310).
        Host.Tap(50, 140);
        Host.Run(3);
        Assert.True(target_helfires.locked);
        ScreenItem box = Shown("lock_box");
        Assert.True(box.rect.Contains(new Vector2(580, 310)));
        // With the HUD no longer green, the red box replaces the normal one at the same place.
        GUI_Hud.greenHud = false; // the HUD tapped to its other colour in the cockpit
        Host.Run(1);
        Assert.True(Shown("lock_box_red").rect.Contains(new Vector2(580, 310)));
        Assert.Null(Shown("lock_box"));

        // The Hellfire button launches one missile and the counter falls from 8 to 7; within two
        // seconds the tank is gone and Destruct has left a wreck copy.
        Host.Tap(1050, 370);
        Host.Run(3);
        Assert.NotNull(Shown("Hellfire: 7"));
        Assert.Equal(1, Count<Homing_artillery>());
        Host.RunSeconds(2);
        Assert.Null(GameObject.Find("tank"));
        Assert.NotNull(GameObject.Find("wreck(Clone)"));
        AssertNoErrors();
    }

    [Fact]
    public void ALockIsLostWhenItsTargetIsDestroyedOtherwise()
    {
        PlayerPrefs.SetString("vehicle", "apache");
        Camera flir = FlirOnTarget("tank");
        Host.Build(() =>
        {
            target_helfires lockOn = new GameObject("target_helfires", typeof(GUITexture), typeof(target_helfires)).GetComponent<target_helfires>();
            lockOn.FlirCamera = flir;
            // Both lock textures are the same, so the box shows whatever the HUD colour is.
            lockOn.cTexture = lockOn.dTexture = Tex("lock_box");
            Button<GUI_target_switch>("GUI_target_switch", 0, 0);
        });
        Host.Run(2);
        Host.Tap(50, 140);
        Host.Run(3);
        Assert.NotNull(Shown("lock_box"));

        // Destroy takes effect at the end of the frame, and the next frames find the target gone,
        // clear the lock and hide the box.
        UnityEngine.Object.Destroy(GameObject.Find("tank")); // by a hit that does not end the lock itself
        Host.Run(2);
        Assert.False(target_helfires.locked);
        Assert.Null(Shown("lock_box"));
        AssertNoErrors();
    }

    /// <summary>Taps the middle of what an object shows on the screen.</summary>
    static void TapOn(string owner)
    {
        // First throws if no screen item has this owner, so a missing button fails the test at the
        // tap; three frames run afterwards.
        Vector2 c = Host.Screen.First(i => i.owner == owner).rect.center;
        Host.Tap(c.x, c.y);
        Host.Run(3);
    }

    [Fact]
    public void AHellfireLockedInAHostBuiltMissionFliesClearOfItsAircraftToTheTarget()
    {
        PlayerPrefs.SetString("vehicle", "apache");
        // Registers the host program's scenes so LoadLevel can build mission8.
        HostProgram.Scenes.Register();
        Host.LoadLevel("mission8"); // its three enemies 300 m ahead, the first on the aircraft's FLIR line
        Host.Run(2);
        // Two taps on the FLIR button step from third person to cockpit to FLIR.
        TapOn("Flir_button");
        TapOn("Flir_button");
        Assert.True(Flir_script.inFlir);
        TapOn("GUI_target_switch");
        Assert.True(target_helfires.locked);

        TapOn("hellfire");
        // One missile is launched; six seconds later one of the three Enemy-tagged objects is gone
        // and a wreck copy exists.
        Assert.Equal(1, Count<Homing_artillery>());
        Host.RunSeconds(6);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
        Assert.NotNull(GameObject.Find("wreck(Clone)"));
        AssertNoErrors();
    }

    [Fact]
    public void LaserMarksATargetAndTheArtilleryCallDestroysIt()
    {
        PlayerPrefs.SetString("vehicle", "apache");
        Camera flir = FlirOnTarget("target1");
        GameObject shell = Missile("missile_artillery", true);
        Host.Build(() =>
        {
            target_helfires lockOn = new GameObject("target_helfires", typeof(GUITexture), typeof(target_helfires)).GetComponent<target_helfires>();
            lockOn.FlirCamera = flir;
            // Laser_only is set on the lock, the mark and the switch alike.
            lockOn.Laser_only = true;
            lockOn.cTexture = Tex("lock_box");
            lockOn.dTexture = Tex("lock_box_red"); // no GUI_Hud here: the HUD is not green
            target_laser_mark mark = new GameObject("target_laser_mark", typeof(target_laser_mark)).GetComponent<target_laser_mark>();
            mark.FlirCamera = flir; mark.Laser_only = true; mark.cTexture = Tex("laser_mark");
            // The mark is given target1's transform to follow.
            mark.targetPos1 = GameObject.Find("target1").transform;
            GUI_target_switch laser = Button<GUI_target_switch>("GUI_target_switch", 0, 0);
            laser.Laser_only = true;
            laser.Laser_audioSource = laser.audio;
            Button<Create_missile_artillery>("artillery_btn", 0.9f, 0.5f).projectile = shell;
            Button<cross_active>("cross_active", 0.5f, 0.5f);
        });
        Host.Run(2);
        Assert.NotNull(Shown("cross_active_tex"));
        // The laser mark stays hidden until the switch is tapped.
        Assert.Null(Shown("laser_mark"));

        // Tapping the switch marks the target: the mark is drawn around (600, 300) and, with no
        // green HUD, the red lock box shows.
        Host.Tap(50, 140);
        Host.Run(2);
        Assert.True(Shown("laser_mark").rect.Contains(new Vector2(600, 300)));
        Assert.NotNull(Shown("lock_box_red"));

        // After the artillery tap helfire_number reads 7; twenty seconds later target1 is gone and
        // a wreck copy exists.
        Host.Tap(1050, 300);
        Host.Run(2);
        Assert.Equal(7, Create_missile_artillery.helfire_number);
        Host.RunSeconds(20);
        Assert.Null(GameObject.Find("target1"));
        Assert.NotNull(GameObject.Find("wreck(Clone)"));
        AssertNoErrors();
    }

    [Fact]
    public void AnArtilleryShellSlowsDownOnItsFinalApproach()
    {
        GameObject shell = Missile("missile_artillery", true);
        GameObject tank = null, far = null, near = null;
        Host.Build(() =>
        {
            new GameObject("player_Helicopter").transform.position = new Vector3(0, 0, -1000);
            tank = Target("tank", null, null);
            // Both shells start on the z axis facing +z toward the tank at the origin, the far one
            // 450 m out and the near one 150 m out.
            far = (GameObject)UnityEngine.Object.Instantiate(shell, new Vector3(0, 0, -450), Quaternion.identity);
            near = (GameObject)UnityEngine.Object.Instantiate(shell, new Vector3(0, 0, -150), Quaternion.identity);
        });
        // The lock is written into target_helfires' statics directly; no lock-on script is in this
        // scene.
        target_helfires.mytargets = new[] { tank };
        target_helfires.targetPos = tank.transform; // locked on the tank
        Host.Run(10);
        // Each step is the distance covered in ten frames: the starting gap minus the remaining
        // gap. If the far shell is 440 m away, farStep is 10, and the near shell must have covered
        // less.
        float farStep = 450 - Vector3.Distance(far.transform.position, tank.transform.position);
        float nearStep = 150 - Vector3.Distance(near.transform.position, tank.transform.position);
        Assert.True(nearStep < farStep, nearStep + " < " + farStep);
        AssertNoErrors();
    }

    /// <summary>The views of a flight and the FLIR button (GUITexture) that steps through them: third person, cockpit, FLIR.</summary>
    static Flir_script FlirButton()
    {
        // Named Flir_button so TapOn can find it by owner; the tests tap it at (600, 550).
        Flir_script views = Button<Flir_script>("Flir_button", 0.5f, 0.8f);
        views.ThirdPersonCamera = new GameObject("Third_camera", typeof(Camera));
        views.CockpitCamera = new GameObject("Cockpit_camera", typeof(Camera));
        views.CockpitCameraModel = new GameObject("cockpit_model");
        views.FlirCamera = new GameObject("Flir_camera", typeof(Camera));
        // An empty Text_camera object is created alongside the cameras, as in the views test.
        new GameObject("Text_camera");
        return views;
    }

    [Fact]
    public void FlirButtonEntersAndLeavesFlirWhereHotModeAndZoomSwitch()
    {
        PlayerPrefs.SetString("vehicle", "apache");
        Flir_script views = null;
        Renderer ground = null;
        Host.Build(() =>
        {
            views = FlirButton();
            // layerCullDistances on the third-person camera sets the cull distances of layers 24,
            // 29, 30 and 31 to 500, which is checked below.
            views.ThirdPersonCamera.AddComponent<layerCullDistances>();
            Button<Flir_fov>("Flir_fov", 0.9f, 0.8f).flir_camera = views.FlirCamera.camera;
            // The hot-mode button gets a 100 px inset so the tap at (150, 550) lands on it.
            Button<Bhot_script>("Bhot", 0.1f, 0.8f).guiTexture.pixelInset = new Rect(0, 0, 100, 100);
            new GameObject("FLIR_BHOT");
            new GameObject("FLIR_WHOT");
            ground = new GameObject("terrain", typeof(MeshRenderer), typeof(Texture_change)).renderer;
            ground.material.mainTexture = Tex("terrain_tex");
            // whiteTex is the texture the terrain takes in FLIR.
            ground.GetComponent<Texture_change>().whiteTex = Tex("white_hot");
        });
        Host.Run(2);
        Assert.NotNull(Shown("cameraBtn"));
        Assert.Equal(500f, views.ThirdPersonCamera.camera.layerCullDistances[24]);
        Assert.Equal(500f, views.ThirdPersonCamera.camera.layerCullDistances[29]);
        Assert.Equal(500f, views.ThirdPersonCamera.camera.layerCullDistances[30]);
        Assert.Equal(500f, views.ThirdPersonCamera.camera.layerCullDistances[31]);

        // The first tap goes from third person to cockpit and the second from cockpit to FLIR,
        // where B_tex shows and the terrain switches to white_hot.
        Host.Tap(600, 550);
        Host.Run(2);
        Assert.True(views.CockpitCamera.active && !views.ThirdPersonCamera.active);
        Host.Tap(600, 550);
        Host.Run(2);
        Assert.True(Flir_script.inFlir && views.FlirCamera.active && !views.CockpitCamera.active);
        Assert.NotNull(Shown("B_tex"));
        Assert.Equal("white_hot", ground.material.mainTexture.name);

        // The hot-mode tap switches to W_tex and tints the terrain to a red of 0.1.
        Host.Tap(150, 550);
        Host.Run(2);
        Assert.NotNull(Shown("W_tex"));
        Assert.Equal(0.1f, ground.material.color.r, 3);
        // The zoom button alternates the FLIR field of view: 4 after the first tap, 20 after the
        // second.
        Host.Tap(1070, 550);
        Host.Run(2);
        Assert.Equal(4f, views.FlirCamera.camera.fieldOfView);
        Host.Tap(1070, 550);
        Host.Run(2);
        Assert.Equal(20f, views.FlirCamera.camera.fieldOfView);

        // Leaving FLIR for third person hides W_tex and restores the terrain's red of 0.6 and its
        // own texture.
        Host.Tap(600, 550);
        Host.Run(2);
        Assert.True(Flir_script.inThird && views.ThirdPersonCamera.active && !views.FlirCamera.active);
        Assert.Null(Shown("W_tex"));
        Assert.Equal(0.6f, ground.material.color.r, 3);
        Assert.Equal("terrain_tex", ground.material.mainTexture.name);
        AssertNoErrors();
    }

    [Fact]
    public void TheCockpitsGreenLightGoesBackToTheCrashLightWhenTheHelicopterCrashes()
    {
        PlayerPrefs.SetString("vehicle", "apache");
        Host.Build(() =>
        {
            FlirButton();
            new GameObject("ambient", typeof(Texture_change_ambient));
        });
        Host.Run(2);
        Host.Tap(600, 550);
        // One tap leads to the cockpit; after 2 s the ambient green is above 0.5 and the skybox
        // tint's green is 0.6.
        Host.RunSeconds(2);
        Assert.True(Flir_script.inCockpit);
        Assert.True(RenderSettings.ambientLight.g > 0.5f);
        Assert.Equal(0.6f, RenderSettings.skybox.GetColor("_Tint").g, 3);

        // The crash flag is static and set directly; two frames later the ambient is grey 0.13 and
        // the tint grey 0.5.
        helicopter_script.crashedHelicopter = true;
        Host.Run(2);
        Assert.Equal(new Color(0.13f, 0.13f, 0.13f, 1), RenderSettings.ambientLight);
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), RenderSettings.skybox.GetColor("_Tint"));
        AssertNoErrors();
    }

    [Fact]
    public void InFlirTheDtvButtonSwitchesToTheDaylightPictureAndOutsideFlirItHides()
    {
        PlayerPrefs.SetString("vehicle", "apache");
        Renderer ground = null;
        Host.Build(() =>
        {
            FlirButton();
            Button<DTV_script>("DTV", 0.1f, 0.6f).tex = Tex("dtv_btn");
            Button<DTV_napis>("DTV_napis", 0.2f, 0.6f).guiTexture.texture = Tex("dtv_label");
            new GameObject("DTV_switch");
            new GameObject("FLIR_BHOT");
            ground = new GameObject("terrain", typeof(MeshRenderer), typeof(Texture_change)).renderer;
            ground.material.mainTexture = Tex("terrain_tex");
        });
        Host.Run(2);
        // Outside FLIR the DTV button is not drawn.
        Assert.Null(Shown("dtv_btn"));
        Host.Tap(600, 550);
        Host.Run(2);
        Host.Tap(600, 550);
        Host.Run(2);
        Assert.True(Flir_script.inFlir);
        // In FLIR the terrain's red is 0.1; no whiteTex is set here, so its texture stays
        // terrain_tex throughout.
        Assert.Equal(0.1f, ground.material.color.r, 3);

        Vector2 dtv = Shown("dtv_btn").rect.center;
        // The DTV button toggles: on shows the label and brings the daylight red of 0.6, and off
        // hides the label and returns the red to 0.1.
        Host.Tap(dtv.x, dtv.y);
        Host.Run(2);
        Assert.True(DTV_script.dtvOn);
        Assert.NotNull(Shown("dtv_label"));
        Assert.Equal(0.6f, ground.material.color.r, 3);
        Assert.Equal("terrain_tex", ground.material.mainTexture.name);
        Host.Tap(dtv.x, dtv.y);
        Host.Run(2);
        Assert.False(DTV_script.dtvOn);
        Assert.Null(Shown("dtv_label"));
        Assert.Equal(0.1f, ground.material.color.r, 3);

        // Back in third person, the DTV button is hidden again.
        Host.Tap(600, 550);
        Host.Run(2);
        Assert.True(Flir_script.inThird);
        Assert.Null(Shown("dtv_btn"));
        AssertNoErrors();
    }

    [Fact]
    public void FlirTutorialHoldsTheFlirButtonInTheTutorialLevelOnly()
    {
        // Scene builders are keyed by level name; only the tutorial level gets the
        // GUI_FLIR_tutorial note.
        Host.Scenes["Level_11_apache_tutorial"] = () =>
        {
            FlirButton();
            new GameObject("GUI_FLIR_tutorial", typeof(GUITexture), typeof(GUI_FLIR_tutorial)).GetComponent<GUI_FLIR_tutorial>().tex = Tex("flir_tutorial");
        };
        Host.Scenes["mission1"] = () => FlirButton();
        Host.LoadLevel("Level_11_apache_tutorial");
        // The refuel flag is set after the load and before the first frames run.
        NOTE_refuel.refuel_gone = true;
        Host.Run(2);
        // While the note shows, the FLIR button's texture is not drawn, and a tap where the button
        // sits leaves the view in third person.
        Assert.NotNull(Shown("flir_tutorial"));
        Assert.Null(Shown("cameraBtn"));
        Host.Tap(600, 550);
        Host.Run(2);
        Assert.True(Flir_script.inThird);

        // Left while the tutorial note was up: its hold stays set, but it is the tutorial level's alone.
        Host.LoadLevel("mission1");
        // In mission1 the button is drawn, and one tap reaches the cockpit.
        Host.Run(1);
        Assert.NotNull(Shown("cameraBtn"));
        Host.Tap(600, 550);
        Host.Run(2);
        Assert.True(Flir_script.inCockpit);
        AssertNoErrors();
    }
}
