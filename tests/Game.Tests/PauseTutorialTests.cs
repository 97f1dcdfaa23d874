/*
 * Xunit tests of the pause menu, the timed start pause of a first level and the chain of tutorial
 * notes. Button places a GUITexture with its script at a viewport position, which the taps in
 * screen pixels then hit. The tests drive scripts through static flags they set directly, such as
 * tutorialOn, fov_note_gone, tilt_side_note_gone and inFlir, and through the helicopter's state,
 * then check Time.timeScale, AudioListener.pause, note alpha and which textures are drawn. The
 * notes appear one after another as each step is done, so a test performs the steps in that order.
 */
using UnityEngine;
using Xunit;

public class PauseTutorialTests : EngineTest
{
    /// <summary>
    /// A GUITexture's transform position is in viewport units, 0 to 1 across the screen, so (0.9,
    /// 0.9) puts a button near the top-right corner.
    /// </summary>
    static GameObject Button(string name, System.Type script, float x, float y)
    {
        var go = new GameObject(name, typeof(GUITexture), script);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    [Fact]
    public void PauseStopsTimeAndSoundResumeRestoresThemAndQuitGoesToTheMenu()
    {
        // The scenes the quit path reaches: the menu loader and a bare Main_menu.
        Host.Scenes["temp_scene_menu"] = () => new GameObject("loader", typeof(temp_scene_menu));
        Host.Scenes["Main_menu"] = () => new GameObject("menu");
        GameObject lever = null;
        Tutorial.tutorialOn = true; // the rotor hint of the tutorial is up
        GUI_calibrate_note.calibrateNoteCancel = true;
        Host.Build(() =>
        {
            Button("rotor_note", typeof(GUI_rotor_note), 0.5f, 0.2f).GetComponent<GUI_rotor_note>().guiRotor_note = Tex("rotor_note");
            Button("pause", typeof(Pause_icon), 0.9f, 0.9f).GetComponent<Pause_icon>().pauseIcon = Tex("pause");
            Button("resume", typeof(Pause_script), 0.1f, 0.5f).GetComponent<Pause_script>().guiResume = Tex("resume");
            Button("quit", typeof(GUI_guit), 0.6f, 0.5f).GetComponent<GUI_guit>().guiQuit = Tex("quit");
            Button("menu", typeof(PauseMenu_script), 0.5f, 0.5f).GetComponent<PauseMenu_script>().guiResume = Tex("pause_menu");
            lever = new GameObject("lever");
            // disable_renderer is handed the lever object, which pause deactivates and resume
            // reactivates.
            new GameObject("renderer_switch", typeof(disable_renderer)).GetComponent<disable_renderer>().packa = lever;
        });
        Host.Run(1);
        Assert.NotNull(Shown("pause"));
        Assert.Null(Shown("resume"));
        Assert.NotNull(Shown("rotor_note"));

        Host.Tap(1040, 590); // pause icon: 80x80 from (1022, 570)
        Host.Run(3);
        // Pause stops time by setting timeScale to 0 and silences sound through
        // AudioListener.pause; the tutorial hint is hidden meanwhile.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.NotNull(Shown("pause_menu"));
        Assert.NotNull(Shown("resume"));
        Assert.NotNull(Shown("quit"));
        Assert.Null(Shown("rotor_note"));
        Assert.False(lever.activeSelf);

        Host.Tap(200, 360); // resume: 200x90 from (114, 320)
        Host.Run(3);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.Null(Shown("pause_menu"));
        Assert.Null(Shown("quit"));
        Assert.NotNull(Shown("rotor_note")); // the rotor is not up yet: the hint is back
        Assert.True(lever.activeSelf);

        // Pause again, then quit from the menu: without a mission_GO object, quitting records free
        // flight in PlayerPrefs and ends on Main_menu.
        Host.Tap(1040, 590);
        Host.Run(3);
        Host.Tap(760, 360); // quit: 200x90 from (682, 320)
        Host.Run(3);
        Assert.Equal(1, PlayerPrefs.GetInt("freeflight")); // no mission_GO: the free flight
        Assert.Equal("Main_menu", Application.loadedLevelName);
        AssertNoErrors();
    }

    [Fact]
    public void TheStartPauseOfAFirstLevelEndsAfterFiveSecondsWithTheTutorialOff()
    {
        // Nevada1 holds only the pause note; with the tutorial off the note is never drawn, yet
        // time is still paused at the start.
        Host.Scenes["Nevada1"] = () => Button("pause_note", typeof(GUI_pause_note), 0.5f, 0.5f).GetComponent<GUI_pause_note>().guiPauseNote = Tex("pause_note");
        Host.LoadLevel("Nevada1");
        Host.RunSeconds(1);
        Assert.Equal(0f, Time.timeScale);
        Assert.Null(Shown("pause_note"));
        // At 5.5 s in, past the five-second start pause, time runs again and guiPauseNotePaused is
        // cleared.
        Host.RunSeconds(4.5f);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(GUI_pause_note.guiPauseNotePaused);
        AssertNoErrors();
    }

    [Fact]
    public void TutorialNotesFollowEachOtherAsEachStepIsDoneAndATappedNoteHides()
    {
        GameObject ground = Make("ground", typeof(BoxCollider));
        // The ground is a 1000 m square one metre thick, so its top is at y = 0.5 and the
        // helicopter at 30.5 sits 30 m above it.
        ground.transform.localScale = new Vector3(1000, 1, 1000);
        GameObject heli = Make("helicopter", typeof(Rigidbody));
        heli.rigidbody.useGravity = false;
        heli.transform.position = new Vector3(0, 30.5f, 0);
        Flir_script.inThird = true;
        // The rotor is turning and hover is off, so the hover note comes up first.
        helicopter_script.rotor_Velocity = 1f;
        GameObject hover = null, pedals = null, control = null, views = null, pan = null, refuel = null, weapons = null;
        Host.Build(() =>
        {
            new GameObject("gauges", typeof(Dashboard_Gauges_Script)).GetComponent<Dashboard_Gauges_Script>().player_gameobject = heli;
            Button("hover_btn", typeof(Hover), 0.05f, 0f).AddComponent<AudioSource>();
            Button("tail_rotor", typeof(GUI_tail_rotor), 0.5f, 0.5f);
            hover = Button("NOTE_hover", typeof(NOTE_hover), 0, 0);
            pedals = Button("NOTE_pedals", typeof(NOTE_pedals), 0, 0);
            control = Button("NOTE_control", typeof(NOTE_control), 0, 0);
            views = Button("NOTE_views", typeof(NOTE_views), 0, 0);
            pan = Button("NOTE_pan", typeof(NOTE_pan), 0, 0);
            refuel = Button("NOTE_refuel", typeof(NOTE_refuel), 0, 0);
            weapons = Button("Weapons_note", typeof(Weapons_note), 0.5f, 0.5f);
            weapons.GetComponent<Weapons_note>().weapons_note = Tex("weapons_note");
            weapons.guiTexture.pixelInset = new Rect(-100, 100, 200, 100);
        });
        // A note counts as seen while its object exists and its GUITexture alpha is above 0.9; a
        // fading note drops below that before it is destroyed.
        bool Seen(GameObject note) => note != null && note.guiTexture.color.a > 0.9f;

        Host.RunSeconds(3); // 30 m up, hover off
        Assert.True(Seen(hover));
        Assert.False(Seen(pedals));

        // Tapping hover fades the hover note out, destroys it within about 3.5 s and brings up the
        // pedals note.
        Host.Tap(90, 560); // hover button: 80x80 from (57, 525)
        Host.RunSeconds(1.5f);
        Assert.InRange(hover.guiTexture.color.a, 0.3f, 0.7f); // fading out
        Host.RunSeconds(2);
        Assert.True(hover == null);
        Assert.True(Seen(pedals));
        Assert.False(Seen(control));

        // Holding the tail rotor pedal completes the pedals step.
        Host.Press(880, 50, 10); // tail rotor pedal: 200x128 from (788, -10)
        Host.RunSeconds(3.5f);
        Assert.True(pedals == null);
        Assert.True(Seen(control));

        heli.rigidbody.velocity = new Vector3(20, 0, 0); // 60 knots
        Host.RunSeconds(1.5f);
        Assert.InRange(control.guiTexture.color.a, 0.3f, 0.7f);
        Host.RunSeconds(2);
        Assert.True(control == null);
        Assert.True(Seen(views));
        Assert.False(Seen(pan));

        // One frame in the FLIR view, then back, completes the views step.
        Flir_script.inFlir = true; // the FLIR view, then back
        Host.Run(1);
        Flir_script.inFlir = false;
        Host.RunSeconds(2.5f);
        Assert.True(views == null);
        Assert.True(Seen(pan));
        Assert.False(Seen(refuel));

        Host.RunSeconds(7); // pan shows 5 s, then fades out
        Assert.True(pan == null);
        Assert.True(Seen(refuel));

        Assert.Null(Shown("weapons_note"));
        // With the FOV note gone, the weapons note shows within 2.5 s.
        Fov_note.fov_note_gone = true;
        Host.RunSeconds(2.5f);
        Assert.NotNull(Shown("weapons_note"));
        Host.Tap(600, 450); // the weapons note: 200x100 from (468, 420)
        Host.RunSeconds(2.5f); // the hint's 2 s delays still pending at the tap show it no more
        Assert.Null(Shown("weapons_note"));
        AssertNoErrors();
    }

    [Fact]
    public void WaypointNoteShowsAfterTheSideTiltNoteGoesAndHandsOnToTheMapNote()
    {
        // The waypoint note waits for tilt_side_note_gone, and the map note waits for the waypoint
        // note.
        Host.Build(() =>
        {
            new GameObject("tutorial", typeof(GUITexture), typeof(Tutorial));
            new GameObject("waypoint_note", typeof(GUITexture), typeof(waypoint_note)).GetComponent<waypoint_note>().waypoint_tex = Tex("waypoint_note");
            new GameObject("Map_note", typeof(GUITexture), typeof(Map_note)).GetComponent<Map_note>().map_note = Tex("map_note");
        });
        Host.RunSeconds(4);
        Assert.Null(Shown("waypoint_note"));

        // Once the side-tilt note is gone, the waypoint note shows within 3.5 s.
        tilt_note_side.tilt_side_note_gone = true;
        Host.RunSeconds(3.5f);
        Assert.NotNull(Shown("waypoint_note"));
        Host.RunSeconds(6);
        Assert.NotNull(Shown("waypoint_note"));
        Assert.Null(Shown("map_note"));

        // After its 7 s on screen the waypoint note hides and sets waypoint_note_gone, the flag
        // the map note waits for.
        Host.RunSeconds(1.5f); // 7 s after it showed
        Assert.Null(Shown("waypoint_note"));
        Assert.True(waypoint_note.waypoint_note_gone);
        Host.RunSeconds(3.5f);
        Assert.NotNull(Shown("map_note"));
        AssertNoErrors();
    }
}
