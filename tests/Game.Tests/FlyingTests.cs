using UnityEngine;
using Xunit;

public class FlyingTests : EngineTest
{
    // iPhone 5 screen, 1136 x 640. The collective lever sits at the left edge; its knob is at the lever's height.
    const float LeverX = 57;

    static GameObject Lever()
    {
        GameObject lever = new GameObject("paka", typeof(GUITexture), typeof(paka));
        lever.transform.position = new Vector3(0.05f, 0, 0);
        lever.guiTexture.pixelInset = new Rect(-30, -20, 60, 40);
        return lever;
    }

    /// <summary>Drags the lever's knob from where it is to a height (fraction of the screen).</summary>
    static void MoveLever(float to)
    {
        // The drag starts at paka.hodnota times the 640-pixel height, so the finger lands on the
        // knob wherever the last move left it; a target of 0.6 ends at y 384 and 0.3 at y 192.
        Host.Drag(LeverX, paka.hodnota * 640, LeverX, to * 640, 20);
        Host.Run(22);
    }

    static GameObject Button<T>(string name, float x, float y) where T : Component
    {
        // The AudioSource is there because some button scripts have their sound fields pointed at
        // the button's own source.
        GameObject b = new GameObject(name, typeof(GUITexture), typeof(AudioSource), typeof(T));
        b.transform.position = new Vector3(x, y, 0);
        // The 80 x 80 inset centres the button on its viewport point unless its script moves it.
        // At (0.9, 0.82) the engine button's centre is (1022.4, 524.8), tapped as (1022, 525); at
        // (0.8, 0.82) the hover button's centre is at x 909, and at (0.7, 0.82) the gear button's
        // centre is at x 795.
        b.guiTexture.pixelInset = new Rect(-40, -40, 80, 80);
        return b;
    }

    // A readout: its script writes the TextMesh in its `Text` field.
    static TextMesh Text<T>(string name) where T : Component
    {
        GameObject t = new GameObject(name, typeof(TextMesh), typeof(MeshRenderer), typeof(T));
        // GetField finds only a public field named Text; for a script without one it returns null,
        // and SetValue then throws a NullReferenceException.
        typeof(T).GetField("Text").SetValue(t.GetComponent<T>(), t.GetComponent<TextMesh>());
        return t.GetComponent<TextMesh>();
    }

    [Fact]
    public void EngineStartAndLeverBringTheRpmUpAndShutdownBringsItToZero()
    {
        Flir_script.inCockpit = true;
        GameObject engine = null, tailPivot = null;
        TextMesh rpm = null;
        Host.Build(() =>
        {
            tailPivot = new GameObject("tail_rotor_pivot", typeof(tail_rot_angle));
            GameObject heli = new GameObject("player_Helicopter", typeof(Rigidbody));
            // Gravity is off because no helicopter_script is added here, and without one the body
            // would simply fall during the test.
            heli.rigidbody.useGravity = false;
            new GameObject("GUI_rotor", typeof(GUI_rotor));
            // The gauges are pointed at this body; the RPM figure asserted below is the gauges'
            // static rpmInt.
            new GameObject("gauges", typeof(Dashboard_Gauges_Script)).GetComponent<Dashboard_Gauges_Script>().player_gameobject = heli;
            engine = Button<engine_button>("engine_button", 0.9f, 0.82f);
            engine.GetComponent<engine_button>().Off_texture = Tex("engine_off");
            engine.GetComponent<engine_button>().On_texture = Tex("engine_on");
            engine.GetComponent<engine_button>().startUp_sound = engine.GetComponent<AudioSource>();
            Lever();
            rpm = Text<Text_rpm>("Text_rpm");
        });
        Host.Run(2);
        Assert.Equal("RPM:  0 %", rpm.text);
        Assert.Equal(10f, tailPivot.transform.eulerAngles.z, 3); // the tail rotor's pivot stands at 10 degrees

        Host.Tap(1022, 525); // the engine runs at the start of a level: this tap shuts it down
        Host.Run(3);
        Assert.NotNull(Shown("engine_off"));
        Host.Tap(1022, 525);
        // The check at one second, with the RPM strictly between 0 and 33, shows that the start is
        // a gradual rise and not a jump to idle.
        Host.RunSeconds(1);
        Assert.True(Dashboard_Gauges_Script.rpmInt > 0 && Dashboard_Gauges_Script.rpmInt < 33);
        Host.RunSeconds(3);
        Assert.Equal("RPM:  33 %", rpm.text);
        Assert.False(engine_button.starting);

        MoveLever(0.6f);
        Assert.Equal("RPM:  60 %", rpm.text);
        Assert.Null(Shown("engine_on")); // no shutdown with the lever up

        // The lever comes down before the tap because with the lever at 0.6 the engine button is
        // not shown, and the tap would not reach it.
        MoveLever(0.3f);
        Host.Tap(1022, 525);
        Host.RunSeconds(4);
        Assert.Equal("RPM:  0 %", rpm.text);
        Assert.False(engine_button.rotationTurningOff);
        MoveLever(0.6f); // with the engine off the lever moves, the rotor stays still
        Assert.Equal(0.6f, paka.hodnota, 2);
        Assert.Equal("RPM:  0 %", rpm.text);
        AssertNoErrors();
    }

    /// <summary>Nevada1 as the host builds it for an aircraft, its engine idling.</summary>
    static void InNevada(string vehicle)
    {
        // The vehicle is stored before the scenes are registered and the level is loaded, so
        // whatever reads it while Nevada1 is built sees the chosen aircraft.
        PlayerPrefs.SetString("vehicle", vehicle);
        HostProgram.Scenes.Register();
        Host.LoadLevel("Nevada1");
        Host.Run(2);
    }

    /// <summary>Nevada1 with the engine restarted and the lever raised to climb.</summary>
    static void TakeOffInNevada(string vehicle)
    {
        InNevada(vehicle);
        Host.Tap(1022, 525); // the engine idles at the start of a level: this tap stops it, the next starts it
        Host.Run(3);
        Host.Tap(1022, 525);
        // Four seconds let the restart settle, as the first test shows (33 % by then), before the
        // lever goes up.
        Host.RunSeconds(4);
        MoveLever(0.6f);
        // The extra two seconds after the lever rises give the climb time to begin, so callers
        // start in the air.
        Host.RunSeconds(2);
    }

    [Fact]
    public void TheV22LiftsOnItsCollective()
    {
        TakeOffInNevada("v22");
        // vyskaInt must be above zero after take-off and still grow over the next two seconds,
        // which shows a sustained climb.
        int first = Dashboard_Gauges_Script.vyskaInt;
        Host.RunSeconds(2);
        Assert.True(first > 0 && Dashboard_Gauges_Script.vyskaInt > first);
        AssertNoErrors();
    }

    [Fact]
    public void RunningDryShutsTheEngineDownAndTheHelicopterComesDown()
    {
        TakeOffInNevada("cobra");
        // The height is taken before the tank is set nearly empty; the check that it was above 10
        // makes the later "ALT: 0 ft" show that the helicopter came down, not that it never left
        // the ground.
        int height = Dashboard_Gauges_Script.vyskaInt;
        // A timer of 2 empties the tank within a few steps; the fuel test reads 0 % three steps
        // after the same setting.
        Fuel.timerGui = 2;
        Host.RunSeconds(7);
        Assert.True(height > 10 && engine_button.engineOff);
        Assert.Equal(0f, helicopter_script.rotor_Velocity);
        Assert.False(engine_button.rotationTurningOff); // the rotor has run down, and no new stop began
        Assert.NotNull(Shown("ALT: 0 ft"));
        AssertNoErrors();
    }

    [Fact]
    public void AfterRunningDryWithTheLeverUpARefuelAndTheLoweredLeverLetTheEngineStartAgain()
    {
        InNevada("cobra");
        MoveLever(0.6f); // the engine idles at the start of a level: the rotor follows the lever
        Fuel.timerGui = 2;
        // Starting at 1 and keeping the minimum of every step catches the lowest rotor_Collective
        // over the whole run-down; a single reading at the end could miss a dip below zero.
        float lowestPitch = 1;
        // 7 * 60 single steps match the seven seconds of the other dry-tank test at 60 steps a
        // second.
        for (int i = 0; i < 7 * 60; i++)
        {
            Host.Run(1);
            lowestPitch = Mathf.Min(lowestPitch, helicopter_script.rotor_Collective);
        }
        Assert.Equal(0f, lowestPitch); // the engine sound runs down to silence, never below
        Assert.True(engine_button.engineOff && !helicopter_script.crashedHelicopter);
        Host.Tap(1022, 525); // the engine button is hidden with the lever up
        Host.Run(3);
        Assert.True(engine_button.engineOff);

        Host.Tap(568, 450); // on the pad: refuel, lower the lever, start
        Host.Run(2);
        MoveLever(0.3f);
        Host.Tap(1022, 525);
        Host.RunSeconds(4);
        // rotor_Velocity settling at the lowered lever's 0.3 shows that the restart took.
        Assert.Equal(0.3f, helicopter_script.rotor_Velocity, 2);

        Fuel.timerGui = 0; // dry again: a restart on the empty tank is shut down
        Host.Run(2);
        Host.Tap(1022, 525);
        Host.Run(3);
        Assert.True(engine_button.engineOff);
        AssertNoErrors();
    }

    static GameObject Helicopter(float height)
    {
        // The 2 x 2 x 6 box puts the hull's bottom 1 m below the transform, which the landing
        // heights below rely on.
        GameObject heli = new GameObject("player_Helicopter", typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource), typeof(helicopter_script));
        heli.transform.position = new Vector3(0, height, 0);
        heli.rigidbody.mass = 1000;
        heli.rigidbody.angularDrag = 5;
        heli.GetComponent<BoxCollider>().size = new Vector3(2, 2, 6);
        var script = heli.GetComponent<helicopter_script>();
        // Empty objects fill the rotor model fields so that the script's references to them are
        // not null.
        script.main_Rotor_Up_model = new GameObject("rotor_up");
        script.main_Rotor_Down_model = new GameObject("rotor_down");
        new GameObject("gauges", typeof(Dashboard_Gauges_Script)).GetComponent<Dashboard_Gauges_Script>().player_gameobject = heli;
        return heli;
    }

    static void Ground()
    {
        // A unit box at y -0.5, scaled to 1000 x 1 x 1000, has its top face at y 0 and forms a
        // wide floor.
        GameObject ground = new GameObject("ground", typeof(BoxCollider));
        ground.transform.position = new Vector3(0, -0.5f, 0);
        ground.transform.localScale = new Vector3(1000, 1, 1000);
    }

    [Fact]
    public void TiltPedalsHoverAndCalibrateFlyTheHelicopter()
    {
        GameObject heli = null, flap = null, stick = null;
        ParticleEmitter dust = null;
        Host.Build(() =>
        {
            Ground();
            // At height 1 the 2-m-high box rests with its bottom on that floor.
            heli = Helicopter(1);
            dust = new GameObject("rotor_dust", typeof(ParticleEmitter), typeof(Kour_vrtule)).GetComponent<ParticleEmitter>();
            // kour is pointed at the same emitter the test reads, so dust.emit reflects what
            // Kour_vrtule sets.
            dust.GetComponent<Kour_vrtule>().kour = dust;
            flap = new GameObject("elevator", typeof(Aileron_climb));
            // The flap is parented before its local angle is set, so its 30 degrees are measured
            // against the helicopter, and the level check after calibration compares against that.
            flap.transform.parent = heli.transform;
            flap.transform.localEulerAngles = new Vector3(0, 0, 30); // its rest angle
            stick = new GameObject("stick", typeof(Joystick_pivot_simple));
            Lever();
            Button<Hover>("Hover", 0.8f, 0.82f);
            Button<GUI_tail_rotor>("GUI_tail_rotor", 0.5f, 0.6f); // inset (220, -330, 200, 128) on this screen
            Button<Calibrate_Script>("Calibrate", 0.5f, 1f); // inset (-30, -320, 60, 60)
        });
        Host.Run(2);
        Assert.True(dust.emit); // the idling rotor raises dust on the ground

        MoveLever(0.6f);
        Host.RunSeconds(3);
        Assert.True(Dashboard_Gauges_Script.vyskaInt > 30);
        Assert.False(dust.emit);

        Host.Tap(909, 525); // hover
        Host.RunSeconds(5);
        Assert.True(Hover.hoverIsOn);
        // Height and heading are taken once hover is on, as references for the pedal turn and the
        // level flight that follow.
        float height = heli.transform.position.y, heading = heli.transform.eulerAngles.y;

        // 888, 118 is the right pedal's centre: 568 + 220 + 100 across and 384 - 330 + 64 up.
        Host.Press(888, 118, 30); // right pedal
        Host.RunSeconds(1);
        // DeltaAngle handles the wrap at 360, so a heading going from 359 to 6 counts as +7.
        Assert.True(Mathf.DeltaAngle(heading, heli.transform.eulerAngles.y) > 5);

        Host.Tilt(new Vector3(0, 0.2f, -0.98f)); // forward
        Host.RunSeconds(3);
        // Forward speed is the velocity projected on the nose direction; hover must hold the
        // height within half a metre while that speed builds.
        Assert.True(Vector3.Dot(heli.rigidbody.velocity, heli.transform.forward) > 10);
        Assert.True(heli.transform.eulerAngles.x > 10); // nose down
        Assert.InRange(heli.transform.position.y, height - 0.5f, height + 0.5f);

        // 568, 350 is the calibrate button's centre: its inset spans x 538 to 598 and y 320 to 380
        // around the point (568, 640).
        Host.Tap(568, 350); // calibrate: the device's tilt is now level
        Host.RunSeconds(3);
        // The range 0 to 1 accepts a pitch just above zero, but a slight nose-up reads near 360
        // and fails.
        Assert.InRange(heli.transform.eulerAngles.x, 0f, 1f);
        Assert.InRange(flap.transform.localEulerAngles.z, 29.5f, 30.5f); // level: back at its rest angle

        Vector3 held = stick.transform.localEulerAngles;
        // DeltaAngle from 0 makes a lean read as 358 count as 2.
        Assert.True(Mathf.Abs(Mathf.DeltaAngle(0, held.x)) > 1); // the stick leans after the forward tilt
        // The static pause flag is put back for later tests by the EngineTest base.
        Pause_script.pauseValue = true; // paused: the stick stays where it is
        Host.Run(2);
        Assert.Equal(held.x, stick.transform.localEulerAngles.x, 2);
        AssertNoErrors();
    }

    /// <summary>An object as a prefab: under an inactive holder it runs no script; its copies are active.</summary>
    static GameObject Prefab(string name, params System.Type[] components)
    {
        GameObject holder = new GameObject("prefabs");
        holder.SetActive(false);
        // The prefab is created at the root and only then moved under the inactive holder; callers
        // do this inside Host.Build, where Awake waits until all objects exist, and by then the
        // prefab is inactive in the hierarchy.
        GameObject prefab = new GameObject(name, components);
        prefab.transform.parent = holder.transform;
        return prefab;
    }

    /// <summary>Puts the helicopter just above the ground coming down at a speed; true if it crashed.</summary>
    static bool Land(GameObject heli, float speed)
    {
        // At y 1.2 the box's bottom is 0.2 m above the floor's top at y 0, so contact comes almost
        // at once at the given speed.
        heli.transform.position = new Vector3(0, 1.2f, 0);
        heli.rigidbody.velocity = new Vector3(0, -speed, 0);
        Host.RunSeconds(0.5f);
        // crashedHelicopter is static, so once a crash happens it stays true for later calls
        // within the same test.
        return helicopter_script.crashedHelicopter;
    }

    static GameObject CrashableHelicopter()
    {
        GameObject heli = Helicopter(20);
        GameObject explosion = Prefab("explosion");
        var script = heli.GetComponent<helicopter_script>();
        // One inactive prefab serves the explosion, gear smoke and wreck fields, so none of them
        // is null whichever one is copied.
        script.explosion_Prefab = script.gearSmoke_prefab = script.low_Vrak_explosion = explosion;
        return heli;
    }

    [Fact]
    public void GearGoesUpAndDownAndOnlyAHardLandingCrashes()
    {
        GameObject heli = null, button = null;
        Animation wheels = null;
        AudioSource landHard = null, landOnNoGear = null;
        Host.Build(() =>
        {
            Ground();
            heli = CrashableHelicopter();
            var landing = heli.AddComponent<Landing_hard>();
            landHard = landing.sound_Land_Hard = new GameObject("land_hard", typeof(AudioSource)).audio;
            landOnNoGear = landing.sound_Land_Hard_Gear = new GameObject("land_hard_gear", typeof(AudioSource)).audio;
            wheels = new GameObject("wheels", typeof(Animation), typeof(AudioSource), typeof(gear_animation)).animation;
            wheels.GetComponent<gear_animation>().sound_GearUp = wheels.GetComponent<gear_animation>().sound_GearDown = wheels.audio;
            button = Button<gear>("Gear", 0.7f, 0.82f);
            button.GetComponent<gear>().gearOn = Tex("gear_down");
            button.GetComponent<gear>().gearOff = Tex("gear_up");
            button.GetComponent<gear>().anim = new GameObject("gear_model", typeof(Animator)).GetComponent<Animator>();
            button.GetComponent<gear>().sound_GearUp = button.GetComponent<gear>().sound_GearDown = button.GetComponent<AudioSource>();
        });
        heli.rigidbody.isKinematic = true; // held in the air
        Host.Run(2);
        Assert.NotNull(Shown("gear_down"));
        Host.Tap(795, 525);
        Host.Run(2);
        Assert.NotNull(Shown("gear_up"));
        Assert.True(button.GetComponent<gear>().anim.GetBool("gearUp"));
        Host.Tap(795, 525);
        Host.Run(2);
        Assert.NotNull(Shown("gear_down"));
        Assert.True(button.GetComponent<gear>().anim.GetBool("gearDown"));
        gear.goUp = true; // the wheels' own animation: retract, then extend
        Host.Run(1);
        Assert.True(wheels.IsPlaying("zasunuti"));
        gear.goDown = true;
        Host.Run(1);
        Assert.True(wheels.IsPlaying("vysunuti"));

        heli.rigidbody.isKinematic = false;
        // Each landing starts from the same spot because Land resets the position; the soft
        // landing must play only the hard-landing sound on its gear.
        Assert.False(Land(heli, 4));
        Assert.True(landHard.isPlaying && !landOnNoGear.isPlaying);
        Assert.True(Land(heli, 20));
        Assert.True(engine_button.engineOff);
        // The hard-landing sound is stopped so that on the third landing only the broken-gear
        // sound can be playing; otherwise the earlier sound could still be running.
        landHard.Stop();
        Land(heli, 3); // the wreck comes down again on its broken gear
        Assert.True(landOnNoGear.isPlaying && !landHard.isPlaying);
        AssertNoErrors();
    }

    [Theory]
    [InlineData(14.5f, false)]
    [InlineData(15.5f, true)]
    public void ALandingCrashesFromFifteenMetresASecondDown(float speed, bool crashes)
    {
        GameObject heli = null;
        Host.Build(() => { Ground(); heli = CrashableHelicopter(); });
        // The two speeds, 14.5 and 15.5, lie half a metre a second below and above 15 m/s.
        Assert.Equal(crashes, Land(heli, speed));
        AssertNoErrors();
    }

    [Fact]
    public void OnAnIPhone4TheHoverButtonSitsHighWithItsFullSize()
    {
        // Screen and generation change before Build, so the Hover script sees the iPhone 4 values
        // from its first step.
        Host.SetScreen(960, 640);
        Host.SetGeneration(iPhoneGeneration.iPhone4);
        Host.Build(() => Button<Hover>("Hover", 0.8f, 0.5f).GetComponent<Hover>().hoverOff = Tex("hover_off"));
        Host.Run(2);
        Rect shown = Shown("hover_off").rect;
        // 0.82 x 640 = 524.8, and the inset's -40 gives 484.8; the script has moved the button
        // there from the 0.5 it was built at.
        Assert.Equal(484.8f, shown.y, 2); // at 0.82 of the height, its inset untouched
        Assert.Equal(80f, shown.height);
        AssertNoErrors();
    }

    [Fact]
    public void AFingerSlidFromOnePedalOntoTheOtherPushesTheOther()
    {
        GameObject right = null;
        Host.Build(() =>
        {
            right = Button<GUI_tail_rotor>("GUI_tail_rotor", 0.5f, 0.6f);
            // Both pedals share one viewport point and differ only by their insets.
            Button<GUI_tail_rotor_negative>("GUI_tail_rotor_negative", 0.5f, 0.6f); // inset (-420, -330, 200, 128)
        });
        Host.Run(2);
        // 248, 118 is the left pedal's centre (568 - 420 + 100 across, 384 - 330 + 64 up); the
        // drag slides to the right pedal's centre without lifting.
        Host.Drag(248, 118, 888, 118, 10); // on the ground, the finger never lifts
        Host.Run(11);
        Assert.Equal(1, helicopter_script.tailRotorDirection);
        Assert.Equal(Color.gray, right.guiTexture.color); // pressed, not the red of both pedals at once
        Host.Run(2);
        Host.Drag(888, 118, 248, 118, 10); // and back onto the left pedal
        Host.Run(11);
        // tailRotorDirection reads 1 after the slide onto the right pedal and 2 after the slide
        // back onto the left.
        Assert.Equal(2, helicopter_script.tailRotorDirection);
        AssertNoErrors();
    }

    [Fact]
    public void TheV22FlyingAsAPlaneEasesOffItsRudderAndShowsEachModeButtonOnOnlyInItsMode()
    {
        PlayerPrefs.SetString("vehicle", "v22");
        GameObject heli = null;
        Host.Build(() =>
        {
            heli = Helicopter(50);
            Button<GUI_tail_rotor>("GUI_tail_rotor", 0.5f, 0.6f);
            var verti = Button<GUI_v22_btn_verti>("verti", 0.7f, 0.5f).GetComponent<GUI_v22_btn_verti>();
            verti.Off_texture = Tex("verti");
            verti.On_texture = Tex("verti_on");
            verti.v22_packa_audio = verti.audio;
            verti.tex = verti.guiTexture;
            var flight = Button<GUI_v22_btn_flight>("flight", 0.6f, 0.5f).GetComponent<GUI_v22_btn_flight>();
            flight.Off_texture = Tex("flight");
            flight.On_texture = Tex("flight_on");
            flight.v22_packa_audio = flight.audio;
            flight.tex = flight.guiTexture;
        });
        heli.rigidbody.isKinematic = true; // held in the air
        // The mode and rotor angle are static and preset before the first step, so the buttons
        // show flight mode at once.
        v22_paka.current_mode = 3; // flight mode: the rotors tilted forward
        Rotor_angle.angle_value = 0.5f;
        Host.Run(2);
        Assert.NotNull(Shown("verti"));
        Assert.NotNull(Shown("flight_on"));

        // 60 steps is the one second of the comment; Run(62) reads the tail rotor just after the
        // pedal is released.
        Host.Press(888, 118, 60); // right pedal for a second, then let go
        Host.Run(62);
        Assert.True(helicopter_script.v22_plane_mode);
        Assert.InRange(helicopter_script.tail_Rotor_Velocity, 0.2f, 0.5f); // eases off, no snap to zero
        float easing = helicopter_script.tail_Rotor_Velocity;
        Host.RunSeconds(1);
        // The second reading must be at least 0.01 lower yet still above 0.1, which shows a
        // gradual decay rather than a stop.
        Assert.InRange(helicopter_script.tail_Rotor_Velocity, 0.1f, easing - 0.01f);

        // The button's centre is taken from its shown rect, not fixed pixels, because the script
        // may place it elsewhere than its viewport point.
        Vector2 c = Shown("verti").rect.center; // slow enough to hover: vertical mode
        Host.Tap(c.x, c.y);
        Host.Run(2);
        Assert.Equal(1, v22_paka.current_mode);
        Assert.NotNull(Shown("verti_on"));
        Assert.NotNull(Shown("flight"));
        AssertNoErrors();
    }

    [Fact]
    public void TheStallWarningSoundsWhileStallingHighAndStopsLowerDown()
    {
        GameObject heli = null;
        AudioSource warning = null;
        Host.Build(() =>
        {
            Ground();
            heli = HoveringBody();
            heli.transform.position = new Vector3(0, 50, 0);
            new GameObject("gauges", typeof(Dashboard_Gauges_Script)).GetComponent<Dashboard_Gauges_Script>().player_gameobject = heli;
            warning = new GameObject("Stall", typeof(AudioSource), typeof(Stall)).audio;
        });
        Rotor_angle.angle_value = 0.5f; // a V-22 with its rotors forward, sinking tail first
        helicopter_script.stalling = true;
        Host.Run(2);
        Assert.True(warning.isPlaying);

        // With gravity off, this velocity carries the body from 50 m down to about 20 m in 1.5 s,
        // low enough for the warning to stop.
        heli.rigidbody.velocity = new Vector3(0, -20, 0);
        Host.RunSeconds(1.5f);
        Assert.False(warning.isPlaying);
        AssertNoErrors();
    }

    [Fact]
    public void TheRotorRaisesNoSandOverNothingAndSprayOnlyWhileOverTheRiver()
    {
        Flir_script.inThird = true;
        helicopter_script.rotor_Velocity = 0.5f;
        GameObject heli = null;
        Host.Build(() =>
        {
            heli = HoveringBody();
            heli.AddComponent<sandEffect>().aqk = Prefab("sand");
            heli.AddComponent<waterEffect_script>().waterEffect = Prefab("spray");
            GameObject river = new GameObject("River02", typeof(BoxCollider));
            river.GetComponent<BoxCollider>().isTrigger = true;
            // Scaled by 10 on a unit box, the river trigger spans x 15 to 25.
            river.transform.position = new Vector3(20, 0, 0);
            river.transform.localScale = new Vector3(10, 4, 10);
        });
        // At 10 m/s from the origin the body enters the river after 1.5 s and leaves after 2.5 s,
        // so the spray check falls inside the crossing and the last check after it.
        heli.rigidbody.velocity = new Vector3(10, 0, 0); // across the river
        Host.Run(10);
        // Searching for the "(Clone)" name matches only copies, since the inactive prefab keeps
        // its own name.
        Assert.Null(GameObject.Find("sand(Clone)")); // nothing below
        Host.RunSeconds(1.5f);
        Assert.NotNull(GameObject.Find("spray(Clone)"));
        Host.RunSeconds(2);
        Assert.Null(GameObject.Find("spray(Clone)"));
        AssertNoErrors();
    }

    /// <summary>A flight's fuel: the tank, the gauges with their bingo note, the fuel readout (third-person view).</summary>
    static TextMesh FuelGauges(GameObject heli)
    {
        Flir_script.inThird = true;
        new GameObject("Fuel", typeof(Fuel));
        // Under the inactive holder the note's scripts do not run on their own; the gauges receive
        // it as bingo_prefab.
        GameObject bingo = Prefab("bingo", typeof(GUITexture), typeof(bingo_fuel));
        bingo.GetComponent<bingo_fuel>().bingo_note = Tex("bingo_note");
        var gauges = new GameObject("gauges", typeof(Dashboard_Gauges_Script)).GetComponent<Dashboard_Gauges_Script>();
        gauges.player_gameobject = heli;
        gauges.bingo_prefab = bingo;
        return Text<Text_fuel>("Text_fuel");
    }

    static GameObject HoveringBody()
    {
        GameObject heli = new GameObject("player_Helicopter", typeof(Rigidbody), typeof(BoxCollider));
        // Gravity is off because no helicopter_script lifts this body; tests move it only by
        // setting its velocity.
        heli.rigidbody.useGravity = false;
        return heli;
    }

    [Fact]
    public void FuelBurnsWarnsAtBingoStopsTheLeverWhenEmptyAndRefuelsOnThePad()
    {
        TextMesh fuel = null;
        Host.Build(() =>
        {
            GameObject heli = HoveringBody();
            fuel = FuelGauges(heli);
            Lever();
            GameObject pad = new GameObject("refuel_pad", typeof(BoxCollider), typeof(Refuel_Script));
            pad.GetComponent<BoxCollider>().isTrigger = true;
            // The body starts at the origin, inside this 10 x 4 x 10 trigger, so it stays on the
            // pad throughout.
            pad.transform.localScale = new Vector3(10, 4, 10);
            pad.GetComponent<Refuel_Script>().body_Collider = heli;
            Button<Refuel_button_script>("Refuel_button", 0.5f, 0.5f).GetComponent<Refuel_button_script>().refuelBtn = Tex("refuel");
        });
        Host.Run(2);
        Assert.Equal("FUEL:  100 %", fuel.text);
        Host.RunSeconds(5);
        Assert.Equal("FUEL:  99 %", fuel.text);

        Fuel.timerGui = 5003; // later in the flight, just above 20 %
        Host.Run(2);
        // The note is absent after two steps and present after two more, so 5003 sits just above
        // the bingo point while the timer counts down.
        Assert.Null(Shown("bingo_note"));
        Host.Run(2);
        Assert.NotNull(Shown("bingo_note"));

        Fuel.timerGui = 2;
        Host.Run(3);
        Assert.Equal("FUEL:  0 %", fuel.text);
        // The lever value taken before the drag must be unchanged after it: with an empty tank the
        // lever does not follow the finger.
        float lever = paka.hodnota;
        MoveLever(0.6f);
        Assert.Equal(lever, paka.hodnota);

        // Ammunition and flares are zeroed so the refuel can be seen to restore them as well, to
        // 2000 and 60.
        oh6_gun.bullet_amount = 0;
        Flare_script.flare_number = 0;
        // The button's centre is (568, 320); the inset (-50, 80, 100, 100) spans x 518 to 618 and
        // y 400 to 500, and 568, 450 is its middle.
        Host.Tap(568, 450); // the refuel button (inset -50, 80, 100, 100) shows while on the pad
        Host.Run(2);
        Assert.Equal("FUEL:  100 %", fuel.text);
        Assert.Equal(2000, oh6_gun.bullet_amount);
        Assert.Equal(60, Flare_script.flare_number);
        AssertNoErrors();
    }

    [Fact]
    public void BingoSoundsAtTwentyPerCentAndShowsAgainAtTen()
    {
        AudioSource warning = null;
        Host.Build(() =>
        {
            FuelGauges(HoveringBody());
            GameObject bingo = new GameObject("Bingo", typeof(AudioSource), typeof(Bingo_script));
            warning = bingo.GetComponent<Bingo_script>().bingoSound = bingo.GetComponent<AudioSource>();
        });
        // 5001 and 2501 sit one unit above 5000 and 2500, the points the test's name calls twenty
        // and ten per cent.
        Fuel.timerGui = 5001;
        Host.Run(3);
        Assert.True(warning.isPlaying);
        Assert.NotNull(Shown("bingo_note"));
        Host.RunSeconds(5);
        Assert.Null(Shown("bingo_note"));

        // The sound is stopped so the last check shows that the note returns at ten per cent
        // without the warning sounding again.
        warning.Stop();
        Fuel.timerGui = 2501;
        Host.Run(3);
        Assert.NotNull(Shown("bingo_note"));
        Assert.False(warning.isPlaying);
        AssertNoErrors();
    }
}
