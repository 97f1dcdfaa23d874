/*
 * Drives whole scenes through the host: it boots or loads a level, taps on-screen items found by
 * owner name, runs frames or seconds, and checks the loaded level, the shown readouts and the
 * logged errors. The flight test chains the menu's Fly button, the engine button and the lever
 * drag, then reads the climb back from the altitude text. The pause test replaces the mission14
 * scene builder so that a pause menu exists, then checks that the missions carousel still turns
 * after quitting.
 */
using System.Linq;
using HostProgram;
using UnityEngine;
using Xunit;

public class HostTests : EngineTest
{
    /// <summary>A finger on an object's on-screen rect for 0.1 s, as the host's `tap` does.</summary>
    static void TapOn(string owner)
    {
        // First throws when no item has that owner, so a missing button fails the test here
        // instead of tapping nothing.
        Rect r = Host.Screen.First(i => i.owner == owner).rect;
        Host.Press(r.x + r.width / 2, r.y + r.height / 2, 6);
        Host.Run(8);
    }

    static int Altitude()
    {
        string alt = Host.Screen.First(i => i.owner == "Text_vyska").text; // "ALT: N ft"
        // Takes the second space-separated word, so "ALT: 95 ft" gives 95; int.Parse throws if the
        // readout has any other shape.
        return int.Parse(alt.Split(' ')[1]);
    }

    [Fact]
    public void TheStartStaysAtTheBootLevelWhoseGenuineCheckFails()
    {
        Scenes.Start();
        Host.Run(60);
        Assert.Equal("boot", Application.loadedLevelName);
        AssertNoErrors();
    }

    [Fact]
    public void FlyOnTheCobraGoesToNevadaWhereEngineStartAndLeverMakeItClimb()
    {
        Scenes.Register(); // behind the boot level's genuine check
        Host.LoadLevel("Main_menu");
        Host.Run(5);
        Assert.Equal("Main_menu", Application.loadedLevelName);
        Assert.NotNull(Host.Screen.FirstOrDefault(i => i.owner == "Fly"));

        TapOn("Fly");
        Host.Run(5);
        Assert.Equal("Nevada1", Application.loadedLevelName);
        Assert.Equal("cobra", PlayerPrefs.GetString("vehicle"));
        Assert.NotNull(Shown("ALT: 0 ft"));
        Assert.NotNull(Shown("FUEL:  100 %"));
        Assert.NotNull(Shown("Gun: 1200"));

        TapOn("engine_button"); // the engine idles at the start of a level: the first tap stops it
        TapOn("engine_button");
        Host.RunSeconds(4);
        Rect lever = Host.Screen.First(i => i.owner == "paka").rect;
        float x = lever.x + lever.width / 2, y = lever.y + lever.height / 2;
        // The lever is dragged 200 pixels along y from its centre, and altitude is then read
        // twice, 2 s apart, so a climb that stalls fails the second comparison.
        Host.Drag(x, y, x, y + 200, 20);
        Host.RunSeconds(2);
        int first = Altitude();
        Host.RunSeconds(2);
        Assert.True(first > 0 && Altitude() > first);
        AssertNoErrors();
    }

    [Fact]
    public void TheTutorialButtonFliesTheTutorialLevelWhoseHintsFollowTheCalibrateTap()
    {
        Scenes.Register();
        Host.LoadLevel("Main_menu");
        Host.Run(5);
        TapOn("Tutorial");
        Host.Run(5);
        Assert.Equal("Level_11_apache_tutorial", Application.loadedLevelName);
        Assert.Contains(Host.Screen, i => i.owner == "NOTE_calibrate");
        Assert.Equal(0f, GameObject.Find("NOTE_paka").guiTexture.color.a);

        TapOn("Calibrate");
        Host.RunSeconds(3);
        Assert.True(GameObject.Find("NOTE_calibrate") == null);
        Assert.True(GameObject.Find("NOTE_paka").guiTexture.color.a > 0.9f);
        AssertNoErrors();
    }

    [Fact]
    public void QuittingAMissionFromPauseLeavesTheMissionsScreenRunning()
    {
        Scenes.Register();
        Host.Scenes["mission14"] = () => // with the pause menu, which updates after the quit button
        {
            FlightScenes.Flight("mission14");
            new GameObject("PauseMenu", typeof(GUITexture), typeof(PauseMenu_script));
        };
        Host.LoadLevel("mission14");
        Host.Run(5);
        TapOn("Pause_icon");
        Host.Run(2);
        Assert.Equal(0f, Time.timeScale);
        TapOn("Quit");
        Host.Run(5);
        Assert.Equal("missions", Application.loadedLevelName);
        Host.RunSeconds(0.5f);
        // The page is read only after the carousel has run for half a second, so the one-page step
        // from the 300-pixel leftward drag is measured from a settled page.
        int page = SwipeControl_mission.currentValue;
        Host.Drag(700, 450, 400, 450);
        Host.Run(40);
        Assert.Equal(page + 1, SwipeControl_mission.currentValue);
        AssertNoErrors();
    }
}
