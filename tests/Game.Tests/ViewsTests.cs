/*
 * Drives the flight-view scripts through the test host: each test builds a small scene in
 * Host.Build, feeds taps, drags or raw touch frames, steps frames with Run or RunSeconds, then
 * checks cameras, transforms and static mode flags. TapOn finds a button by the texture it shows.
 * Touches skips the host's gesture helpers and pushes a whole touch frame onto its queue. Button
 * builds the V-22 mode buttons. Static flags such as Flir_script.inThird and v22_paka.current_mode
 * are read straight from their classes, so each assertion sees the state left by the frames run
 * before it.
 */
using UnityEngine;
using Xunit;

public class ViewsTests : EngineTest
{
    /// <summary>
    /// Taps the centre of the rectangle drawn with this texture, then runs two frames so the tap is
    /// handled before the caller asserts; if nothing shows the texture, Shown gives null and the
    /// .rect access throws.
    /// </summary>
    static void TapOn(string texture)
    {
        Vector2 c = Shown(texture).rect.center;
        Host.Tap(c.x, c.y);
        Host.Run(2);
    }

    /// <summary>One frame with these fingers on the screen (the host feeds one touch at a time).</summary>
    static void Touches(params (float x, float y, float dx, float dy, TouchPhase phase)[] fingers)
    {
        // Each tuple becomes one Touch with position, per-frame delta and phase, in the order
        // given, so the first tuple is finger 0.
        var touches = System.Array.ConvertAll(fingers, f => new Touch { position = new Vector2(f.x, f.y), deltaPosition = new Vector2(f.dx, f.dy), phase = f.phase });
        var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
        // inputQueue is a non-public static field, so reflection is used both to build the frame
        // object and to reach the queue; if the type or a field is renamed, GetType or GetField
        // returns null and the next call throws.
        object input = System.Activator.CreateInstance(typeof(Host).Assembly.GetType("UnityEngine.FrameInput"));
        input.GetType().GetField("touches").SetValue(input, touches);
        object queue = typeof(Host).GetField("inputQueue", flags).GetValue(null);
        // Each call enqueues exactly one frame, so consecutive calls are played in order on the
        // following frames, which the pinch test relies on.
        queue.GetType().GetMethod("Enqueue").Invoke(queue, new[] { input });
    }

    /// <summary>
    /// The object is named after its texture so TapOn can find it; T is added last, and the test
    /// reads it back as the only MonoBehaviour on the object.
    /// </summary>
    static GameObject Button<T>(float x, string texture) where T : Component
    {
        var go = new GameObject(texture, typeof(GUITexture), typeof(AudioSource), typeof(T));
        go.transform.position = new Vector3(x, 0.5f, 0);
        return go;
    }

    [Fact]
    public void V22ModeButtonsSwitchOnlyWithinTheirSpeedAndTheRotorsTiltAlong()
    {
        PlayerPrefs.SetString("vehicle", "v22");
        GameObject ground = Make("ground", typeof(BoxCollider));
        ground.transform.localScale = new Vector3(1000, 1, 1000);
        GameObject heli = null, rotor = null;
        Host.Build(() =>
        {
            heli = new GameObject("v22", typeof(Rigidbody), typeof(AudioSource), typeof(helicopter_script), typeof(Dashboard_Gauges_Script));
            heli.transform.position = new Vector3(0, 50, 0);
            // Kinematic, so physics does not move the helicopter from 50 m or change the velocity
            // the test sets below.
            heli.rigidbody.isKinematic = true;
            var h = heli.GetComponent<helicopter_script>();
            h.main_Rotor_Up_model = new GameObject("rotor_up");
            h.main_Rotor_Down_model = new GameObject("rotor_down");
            heli.GetComponent<Dashboard_Gauges_Script>().player_gameobject = heli;
            rotor = new GameObject("rotor_pivot", typeof(Rotor_angle));
            var lever = new GameObject("v22_paka", typeof(GUITexture), typeof(v22_paka));
            lever.GetComponent<v22_paka>().guiSpeedElement = new GameObject("lever_knob").transform;
            foreach (var (go, name) in new[] { (Button<GUI_v22_btn_verti>(0.7f, "verti"), "verti"), (Button<GUI_v22_btn_tq>(0.8f, "tq"), "tq"), (Button<GUI_v22_btn_flight>(0.9f, "flight"), "flight") })
            {
                // The three button scripts are different types with same-named fields, so dynamic
                // sets them alike; index 0 is the button script because GUITexture and AudioSource
                // are not MonoBehaviours.
                dynamic b = go.GetComponents<MonoBehaviour>()[0];
                b.Off_texture = Tex(name);
                b.On_texture = Tex(name + "_on");
                b.v22_packa_audio = go.GetComponent<AudioSource>();
                b.tex = go.GetComponent<GUITexture>();
            }
        });
        // DeltaAngle turns the stored 0–360 Euler value into a signed one (270 becomes -90), so
        // the asserts can use -90, -60 and -3.
        float Tilt() => Mathf.DeltaAngle(0, rotor.transform.localEulerAngles.x);

        heli.rigidbody.velocity = new Vector3(0, 0, 50); // 150 on the airspeed gauge
        // Sixty frames give the rotor pivot time to reach the tilt of the current mode before each
        // check.
        Host.Run(60);
        Assert.Equal(-90, Tilt(), 0);                       // vertical: rotors straight up
        // Flight is refused at this speed and the mode stays 1, while the transition button is
        // accepted at the same speed.
        TapOn("flight");                                    // too slow to fly as a plane
        Assert.Equal(1, v22_paka.current_mode);
        TapOn("tq");
        Host.Run(60);
        Assert.Equal(2, v22_paka.current_mode);
        Assert.Equal(-60, Tilt(), 0);                       // transition: tilted forward

        // At twice the speed the flight button is accepted: mode 3, and plane mode turns on.
        heli.rigidbody.velocity = new Vector3(0, 0, 100);  // 300
        TapOn("flight");
        Host.Run(60);
        Assert.Equal(3, v22_paka.current_mode);
        Assert.Equal(-3, Tilt(), 0);                        // flight: rotors forward
        Assert.True(helicopter_script.v22_plane_mode);

        // Verti is refused above hover speed and accepted once the speed is back to 50, which
        // returns the rotors to -90 and clears plane mode.
        heli.rigidbody.velocity = new Vector3(0, 0, 120);  // 360: too fast to hover
        TapOn("verti");
        Assert.Equal(3, v22_paka.current_mode);
        heli.rigidbody.velocity = new Vector3(0, 0, 50);
        TapOn("verti");
        Host.Run(60);
        Assert.Equal(1, v22_paka.current_mode);
        Assert.Equal(-90, Tilt(), 0);
        Assert.False(helicopter_script.v22_plane_mode);
        AssertNoErrors();
    }

    [Fact]
    public void ViewButtonCyclesThirdPersonCockpitFlirAndADragTurnsTheCockpitLookWithinItsLimits()
    {
        GameObject third = null, cockpit = null, flir = null, button = null;
        Host.Build(() =>
        {
            // The third-person, cockpit and FLIR cameras are handed to the Flir_script button, and
            // each tap steps to the next one in that order.
            third = new GameObject("Main_camera", typeof(Camera));
            cockpit = new GameObject("Cockpit_camera", typeof(Camera), typeof(Cockpit_Look));
            flir = new GameObject("Flir_camera", typeof(Camera));
            new GameObject("Text_camera");
            button = new GameObject("camera_btn", typeof(GUITexture), typeof(AudioSource), typeof(Flir_script));
            button.transform.position = new Vector3(0.05f, 0.8f, 0);
            var views = button.GetComponent<Flir_script>();
            views.cameraBtn = Tex("camera_btn");
            views.ThirdPersonCamera = third;
            views.CockpitCamera = cockpit;
            views.CockpitCameraModel = new GameObject("cockpit_model");
            views.FlirCamera = flir;
        });
        // A view counts as seen only if its object is active and its camera component is enabled.
        bool Seen(GameObject cam) => cam.activeInHierarchy && cam.camera.enabled;

        Host.Run(2);
        Assert.True(Seen(third) && !cockpit.activeInHierarchy && !flir.activeInHierarchy);
        TapOn("camera_btn");
        Assert.True(Seen(cockpit) && !third.activeInHierarchy && Flir_script.inCockpit);

        // Two drags up and to the right: the look turns right and its pitch stops at the 60-degree limit.
        Host.Drag(350, 150, 850, 600);
        // Pitch and yaw are read back from the cockpit camera's forward vector: Asin of y gives
        // pitch, and Atan2 of x over z gives yaw from +z toward +x.
        Host.RunSeconds(1);
        Host.Drag(350, 150, 850, 600);
        Host.Run(8);
        Vector3 look = cockpit.transform.forward;
        // After two drags the pitch sits at the 60-degree limit, while the yaw keeps the full turn
        // of 100 degrees.
        Assert.Equal(60, System.Math.Asin(look.y) * 180 / System.Math.PI, 1);
        Assert.Equal(100, Mathf.Atan2(look.x, look.z) * Mathf.Rad2Deg, 1);

        // A thumb resting in the middle while a second finger moves 50 px: the look turns by that finger once.
        Touches((500, 300, 0, 0, TouchPhase.Stationary), (700, 300, 50, 0, TouchPhase.Moved));
        Host.Run(1);
        look = cockpit.transform.forward;
        Assert.Equal(105, Mathf.Atan2(look.x, look.z) * Mathf.Rad2Deg, 1);

        // Further taps go from cockpit to FLIR, then from FLIR back to third person, each leaving
        // the previous camera inactive.
        TapOn("camera_btn");
        Assert.True(Seen(flir) && !cockpit.activeInHierarchy && Flir_script.inFlir);
        TapOn("camera_btn");
        Assert.True(Seen(third) && !flir.activeInHierarchy && Flir_script.inThird);
        AssertNoErrors();
    }

    [Fact]
    public void APinchMovesTheCameraByTheChangeInFingerSpacingFromWhereEachPinchBegins()
    {
        GameObject cam = Make("Main Camera", typeof(Camera), typeof(Camera_zoom));
        cam.tag = "MainCamera";
        // Queues two frames: both fingers go down `from` px apart, then the second finger moves to
        // `to` px apart with its delta set to the change.
        void Pinch(float from, float to)
        {
            Touches((500, 300, 0, 0, TouchPhase.Began), (500 + from, 300, 0, 0, TouchPhase.Began));
            Touches((500, 300, 0, 0, TouchPhase.Stationary), (500 + to, 300, to - from, 0, TouchPhase.Moved));
            Host.Run(3); // the third frame: fingers lifted
        }

        // From 200 to 300 px the spacing grows by 100, and the camera moves to z = 1.
        Pinch(200, 300);
        Assert.Equal(1, cam.transform.position.z, 3);
        // This pinch starts at 500 px and ends at 400, shrinking by 100 from its own start, and
        // brings z back to 0; measured from where the first pinch ended (300), it would have
        // counted as growth.
        Pinch(500, 400);
        Assert.Equal(0, cam.transform.position.z, 3);
        AssertNoErrors();
    }

    [Fact]
    public void MapButtonShowsAndHidesTheMapWhoseCameraAndArrowFollowTheHelicopter()
    {
        // No Flir_script is in this scene, so the third-person flag is set by hand.
        Flir_script.inThird = true;
        GameObject heli = null, minimap = null, arrow = null;
        Host.Build(() =>
        {
            heli = new GameObject("helicopter");
            heli.transform.position = new Vector3(100, 50, 200);
            minimap = new GameObject("minimap", typeof(Camera), typeof(Map_camera_follow));
            minimap.transform.position = new Vector3(0, 500, 0);
            minimap.GetComponent<Map_camera_follow>().Target = heli.transform;
            new GameObject("map", typeof(Map_script));
            var icon = new GameObject("map_btn", typeof(GUITexture), typeof(Map_Icon));
            icon.transform.position = new Vector3(0.9f, 0.8f, 0);
            icon.GetComponent<Map_Icon>().mapIcon = Tex("map_btn");
            var overlay = new GameObject("map_overlay", typeof(GUITexture), typeof(Map_overlay));
            overlay.transform.position = new Vector3(0.5f, 0.5f, 0);
            overlay.GetComponent<Map_overlay>().mapOverlay = Tex("map_overlay");
            arrow = new GameObject("sipka", typeof(MeshRenderer), typeof(Sipka));
            arrow.GetComponent<Sipka>().Target = heli.transform;
        });

        Host.Run(2);
        Assert.Null(Shown("map_overlay"));
        // Before any tap the overlay is not drawn, the map camera is inactive and the arrow is
        // hidden.
        Assert.False(minimap.activeInHierarchy || arrow.renderer.enabled);
        TapOn("map_btn");
        Assert.NotNull(Shown("map_overlay"));
        Assert.True(minimap.activeInHierarchy && arrow.renderer.enabled);

        // Turning the helicopter to yaw 135 must carry both followers along: the map camera takes
        // the helicopter's x and z, keeps its own height of 500 and matches the yaw, and the arrow
        // matches the yaw.
        heli.transform.rotation = Quaternion.Euler(0, 135, 0);
        Host.Run(1);
        Assert.Equal(new Vector3(100, 500, 200), minimap.transform.position);
        Assert.Equal(135, arrow.transform.eulerAngles.y, 1);
        Assert.Equal(135, minimap.transform.eulerAngles.y, 1);

        // A second tap hides the overlay, the map camera and the arrow again.
        TapOn("map_btn");
        Assert.Null(Shown("map_overlay"));
        Assert.False(minimap.activeInHierarchy || arrow.renderer.enabled);
        AssertNoErrors();
    }
}
