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
        Host.Drag(LeverX, paka.hodnota * 640, LeverX, to * 640, 20);
        Host.Run(22);
    }

    static GameObject Button<T>(string name, float x, float y) where T : Component
    {
        GameObject b = new GameObject(name, typeof(GUITexture), typeof(AudioSource), typeof(T));
        b.transform.position = new Vector3(x, y, 0);
        b.guiTexture.pixelInset = new Rect(-40, -40, 80, 80);
        return b;
    }

    static TextMesh Text<T>(string name) where T : Component
    {
        GameObject t = new GameObject(name, typeof(TextMesh), typeof(MeshRenderer), typeof(T));
        t.GetComponent<T>().GetType().GetField("Text").SetValue(t.GetComponent<T>(), t.GetComponent<TextMesh>());
        return t.GetComponent<TextMesh>();
    }

    [Fact]
    public void EngineStartAndLeverBringTheRpmUpAndShutdownBringsItToZero()
    {
        Flir_script.inCockpit = true;
        GameObject engine = null;
        TextMesh rpm = null;
        Host.Build(() =>
        {
            GameObject heli = new GameObject("player_Helicopter", typeof(Rigidbody));
            heli.rigidbody.useGravity = false;
            new GameObject("GUI_rotor", typeof(GUI_rotor));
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

        Host.Tap(1022, 525); // the engine runs at the start of a level: this tap shuts it down
        Host.Run(3);
        Assert.NotNull(Shown("engine_off"));
        Host.Tap(1022, 525);
        Host.RunSeconds(1);
        Assert.True(Dashboard_Gauges_Script.rpmInt > 0 && Dashboard_Gauges_Script.rpmInt < 33);
        Host.RunSeconds(3);
        Assert.Equal("RPM:  33 %", rpm.text);
        Assert.False(engine_button.starting);

        MoveLever(0.6f);
        Assert.Equal("RPM:  60 %", rpm.text);
        Assert.Null(Shown("engine_on")); // no shutdown with the lever up

        MoveLever(0.3f);
        Host.Tap(1022, 525);
        Host.RunSeconds(4);
        Assert.Equal("RPM:  0 %", rpm.text);
        Assert.False(engine_button.rotationTurningOff);
        MoveLever(0.6f); // the lever takes no input with the engine off
        Assert.Equal("RPM:  0 %", rpm.text);
        AssertNoErrors();
    }

    static GameObject Helicopter(float height)
    {
        GameObject heli = new GameObject("player_Helicopter", typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource), typeof(helicopter_script));
        heli.transform.position = new Vector3(0, height, 0);
        heli.rigidbody.mass = 1000;
        heli.rigidbody.angularDrag = 5;
        heli.GetComponent<BoxCollider>().size = new Vector3(2, 2, 6);
        var script = heli.GetComponent<helicopter_script>();
        script.main_Rotor_Up_model = new GameObject("rotor_up");
        script.main_Rotor_Down_model = new GameObject("rotor_down");
        new GameObject("gauges", typeof(Dashboard_Gauges_Script)).GetComponent<Dashboard_Gauges_Script>().player_gameobject = heli;
        return heli;
    }

    static void Ground()
    {
        GameObject ground = new GameObject("ground", typeof(BoxCollider));
        ground.transform.position = new Vector3(0, -0.5f, 0);
        ground.transform.localScale = new Vector3(1000, 1, 1000);
    }

    [Fact]
    public void TiltPedalsHoverAndCalibrateFlyTheHelicopter()
    {
        GameObject heli = null;
        Host.Build(() =>
        {
            Ground();
            heli = Helicopter(1);
            Lever();
            GameObject hover = Button<Hover>("Hover", 0.8f, 0.82f);
            hover.GetComponent<Hover>().hoverOn = Tex("hover_on");
            hover.GetComponent<Hover>().hoverOff = Tex("hover_off");
            Button<GUI_tail_rotor>("GUI_tail_rotor", 0.5f, 0.6f);
            Button<Calibrate_Script>("Calibrate", 0.5f, 1f);
        });
        System.Console.WriteLine($"TI {typeof(helicopter_script).TypeInitializer} {helicopter_script.max_Rotor_Velocity} {helicopter_script.main_Rotor_Active}");
        Host.Run(2);

        MoveLever(0.6f);
        Host.RunSeconds(3);
        System.Console.WriteLine($"active {helicopter_script.main_Rotor_Active} fd {Time.fixedDeltaTime} dist {Dashboard_Gauges_Script.groundHit.distance} rotor {helicopter_script.rotor_Velocity} c {heli.rigidbody.constraints} start {engine_button.starting} alt {Dashboard_Gauges_Script.vyskaInt} y {heli.transform.position.y} v {heli.rigidbody.velocity} rot {heli.transform.eulerAngles}");
        Host.Tap(909, 525);
        Host.Run(2);
        float height = heli.transform.position.y;
        Host.RunSeconds(3);
        System.Console.WriteLine($"hover {Hover.hoverIsOn} h {height} y {heli.transform.position.y} v {heli.rigidbody.velocity} rot {heli.transform.eulerAngles}");

        Host.Press(888, 118, 30);
        Host.Run(32);
        System.Console.WriteLine($"pedal y {heli.transform.position.y} v {heli.rigidbody.velocity} rot {heli.transform.eulerAngles}");
        Host.RunSeconds(2);
        System.Console.WriteLine($"pedal y {heli.transform.position.y} v {heli.rigidbody.velocity} rot {heli.transform.eulerAngles}");

        Host.Tilt(new Vector3(0, 0.2f, -0.98f));
        for (int i = 0; i < 6; i++) {
        Host.RunSeconds(0.5f);
        System.Console.WriteLine($"tilt y {heli.transform.position.y} v {heli.rigidbody.velocity} fwd {Vector3.Dot(heli.rigidbody.velocity, heli.transform.forward)} rot {heli.transform.eulerAngles}");
        }
        Host.Tap(568, 350);
        for (int i = 0; i < 6; i++) {
        Host.RunSeconds(0.5f);
        System.Console.WriteLine($"calib y {heli.transform.position.y} v {heli.rigidbody.velocity} fwd {Vector3.Dot(heli.rigidbody.velocity, heli.transform.forward)} rot {heli.transform.eulerAngles}");
        }
        foreach (var l in Host.Log) System.Console.WriteLine(l);
        AssertNoErrors();
    }
}
