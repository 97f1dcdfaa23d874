/*
 * Builds small instrument scenes, a helicopter body plus the gauge script and its text readouts,
 * and sets the flight state directly through transforms, velocities and static fields. It runs a
 * couple of frames and compares the produced text, texture offset, rotation and marker rectangle
 * with values computed from those inputs. The gauge script reads the helicopter it is given in
 * player_gameobject, and each readout writes into the TextMesh placed in its Text field.
 */
using UnityEngine;
using Xunit;

public class InstrumentsTests : EngineTest
{
    [Fact]
    public void AltitudeReadoutShowsTheMeasuredHeightAndFollowsAClimb()
    {
        GameObject ground = Make("ground", typeof(BoxCollider));
        // A box collider of default size, scaled to 1 m high, spans y from -0.5 to 0.5, which
        // gives the 0.5 m ground top used in the altitude trace below.
        ground.transform.localScale = new Vector3(1000, 1, 1000);
        GameObject heli = Make("helicopter", typeof(Rigidbody));
        heli.rigidbody.useGravity = false;
        heli.transform.position = new Vector3(0, 30.5f, 0);
        Flir_script.inThird = true;
        GameObject gauges = null, text = null;
        Host.Build(() =>
        {
            gauges = new GameObject("gauges", typeof(Dashboard_Gauges_Script));
            gauges.GetComponent<Dashboard_Gauges_Script>().player_gameobject = heli;
            text = new GameObject("Text_vyska", typeof(TextMesh), typeof(MeshRenderer), typeof(Text_vyska));
            text.GetComponent<Text_vyska>().Text = text.GetComponent<TextMesh>();
        });

        Host.Run(2);
        // 30.5 m up, the ray starts 1 m below the helicopter, the ground's top is at 0.5 m: 29 m = 95 ft.
        Assert.Equal("ALT: 95 ft", text.GetComponent<TextMesh>().text);

        // With gravity off, 10 m/s upward for 1 s adds about 10 m, roughly 33 ft; the check asks
        // for more than 25 ft gained, leaving room for frame timing.
        heli.rigidbody.velocity = new Vector3(0, 10, 0);
        Host.RunSeconds(1);
        Assert.True(Dashboard_Gauges_Script.vyskaInt > 95 + 25);
        Assert.Equal("ALT: " + Dashboard_Gauges_Script.vyskaInt + " ft", text.GetComponent<TextMesh>().text);
        AssertNoErrors();
    }

    // A readout: its script writes the TextMesh in its `Text` field.
    static TextMesh Text<T>(string name) where T : Component
    {
        GameObject t = new GameObject(name, typeof(TextMesh), typeof(MeshRenderer), typeof(T));
        // GetField returns null when T has no public field named Text, so this line throws before
        // any assertion runs.
        typeof(T).GetField("Text").SetValue(t.GetComponent<T>(), t.GetComponent<TextMesh>());
        return t.GetComponent<TextMesh>();
    }

    [Fact]
    public void CockpitReadoutsCompassAndHorizonFollowTheFlight()
    {
        Flir_script.inCockpit = true;
        GameObject heli = null, compass = null, horizon = null;
        TextMesh speed = null, rpm = null, fuel = null;
        Host.Build(() =>
        {
            heli = new GameObject("player_Helicopter", typeof(Rigidbody));
            heli.rigidbody.useGravity = false;
            new GameObject("guihorizon", typeof(GUITexture), typeof(guihorizon)); // its GUI pass comes before the marker's
            var marker = new GameObject("waypoints", typeof(target_waypoint)).GetComponent<target_waypoint>();
            marker.CockpitCamera = new GameObject("cockpit_eye", typeof(Camera)).camera;
            marker.target = new GameObject("waypoint1").transform;
            marker.target.position = new Vector3(0, 0, 50); // straight ahead of the eye
            marker.aTexture = Tex("waypoint");
            new GameObject("GUI_rotor", typeof(GUI_rotor));
            new GameObject("Fuel", typeof(Fuel));
            new GameObject("gauges", typeof(Dashboard_Gauges_Script)).GetComponent<Dashboard_Gauges_Script>().player_gameobject = heli;
            speed = Text<Text_rychlost>("Text_rychlost");
            rpm = Text<Text_rpm>("Text_rpm");
            fuel = Text<Text_fuel>("Text_fuel");
            compass = new GameObject("hud_compass", typeof(MeshRenderer), typeof(hud_compass));
            compass.transform.parent = heli.transform;
            horizon = new GameObject("horizonLine", typeof(horizonLine));
        });
        heli.transform.rotation = Quaternion.Euler(0, 90, 10); // heading east, banked 10 degrees
        heli.rigidbody.velocity = heli.transform.forward * 20; // 20 m/s
        helicopter_script.rotor_Velocity = 0.62f;
        Fuel.timerGui = 12345; // of 25000
        Host.Run(2);

        // 60 / 2.532 is 23.7, and the expected 24 shows that the readout does not truncate.
        Assert.Equal("SPD: 24", speed.text); // 20 m/s = 60 on the gauge, shown as 60 / 2.532
        Assert.Equal("RPM:  62 %", rpm.text);
        // 12345 of 25000 is 49.38 %, expected as 49.
        Assert.Equal("FUEL:  49 %", fuel.text);
        Assert.Equal(0.81f, compass.renderer.material.mainTextureOffset.x, 4); // (90 + 180) * 0.003
        Assert.Equal(350f, horizon.transform.eulerAngles.z, 3); // turned against the bank
        // The expected rectangle is a 30-pixel square centred on (583, 325).
        Assert.Equal(new Rect(568, 310, 30, 30), Shown("waypoint").rect); // square and upright: the bank stays in the gauge
        AssertNoErrors();
    }
}
