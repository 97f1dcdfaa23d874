/*
 * Runs the menu scenes through the host: the main menu with its hangar carousel, store button and
 * link buttons, and the missions carousel with its page sound, completion badge and lock. Taps aim
 * at the centre of an on-screen item found by owner and kind, and swipes are horizontal drags from
 * one fixed point. Results are read from the loaded level name, PlayerPrefs, visible items, opened
 * pages and the host's quit flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HostProgram;
using UnityEngine;
using Xunit;

public class MenusTests : EngineTest
{
    /// <summary>
    /// xUnit makes a new instance for each test, so the menu scenes are registered, and the two
    /// flight scenes replaced by a bare named object, before every test; the tests can then check
    /// where a flight goes without building one.
    /// </summary>
    public MenusTests()
    {
        MenuScenes.Register();
        Host.Scenes["Nevada1"] = () => new GameObject("Nevada1");
        Host.Scenes["mission8"] = () => new GameObject("mission8");
    }

    static bool Visible(string owner) { return Host.Screen.Any(i => i.owner == owner); }

    static void TapOn(string owner, string kind = "GUITexture")
    {
        // A null owner with kind "Button" picks an item that has no owner, as the hangar test does
        // for the buy button; First throws when nothing matches.
        Vector2 c = Host.Screen.First(i => i.owner == owner && i.kind == kind).rect.center;
        Host.Tap(c.x, c.y);
        Host.Run(2);
    }

    static void Swipe(float dx)
    {
        Host.Drag(700, 450, 700 + dx, 450);
        // Forty frames let the carousel finish moving before the next check reads its state.
        Host.Run(40);
    }

    [Fact]
    public void J1_AFlightStopsTheMenuMusicAndGoesThroughTheLoadingScene()
    {
        Host.LoadLevel("Main_menu");
        Host.Run(2);
        AudioSource music = GameObject.Find("music").audio;
        Assert.True(music.isPlaying);

        Vector2 fly = Host.Screen.First(i => i.owner == "Fly").rect.center;
        Host.Tap(fly.x, fly.y);
        // One frame after the tap the loading scene is current, and one more reaches the flight,
        // which is why TapOn's two frames land in Nevada1 in the later tests.
        Host.Run(1);
        Assert.Equal("temp_scene", Application.loadedLevelName);
        Host.Run(1);
        Assert.Equal("Nevada1", Application.loadedLevelName);
        Assert.False(music.isPlaying);
        AssertNoErrors();
    }

    [Fact]
    public void J1_HoldingBackOnTheMissionsScreenGoesToTheMenuAndOnlyAnotherPressQuits()
    {
        Host.LoadLevel("missions");
        Host.Run(2);
        // Five presses in a row stand for a held key: they may take the screen back to the menu
        // only, and the quit flag must stay clear until a later press.
        for (int i = 0; i < 5; i++) Host.Key(KeyCode.Escape);
        Host.Run(6);
        Assert.Equal("Main_menu", Application.loadedLevelName);
        Assert.False(Host.QuitRequested);
        Host.Key(KeyCode.Escape);
        Host.Run(2);
        Assert.True(Host.QuitRequested);
        AssertNoErrors();
    }

    [Fact]
    public void J2_TheHangarLocksAnUnownedAircraftAndFliesTheChosenOne()
    {
        Host.LoadLevel("Main_menu");
        Host.Run(2);
        Swipe(-200);
        // The drag also orbits the hangar camera, 10 m from the aircraft: 200 px turn it 1000 degrees (= 80).
        Vector3 camera = GameObject.Find("Main Camera").transform.position;
        // 9.848 and 1.736 are 10 m times sin 80° and cos 80°, both negated; the last argument
        // compares them to two decimals.
        Assert.Equal(-9.848f, camera.x, 2);
        Assert.Equal(-1.736f, camera.z, 2);
        Swipe(-200);
        Assert.Equal("apache", PlayerPrefs.GetString("vehicle"));
        Assert.False(Visible("Fly"));
        Assert.True(Visible("Fly_unactive"));

        TapOn(null, "Button");  // the store's buy button
        Assert.True(UnibillDemo.purchase_error);
        Host.RunSeconds(5);
        Assert.False(UnibillDemo.purchase_error);
        Assert.False(Visible("Fly"));

        // purchases is private and static, so it is reached by reflection; the finally removes the
        // entry so that owning the apache does not carry into other tests sharing this dictionary.
        var purchases = (Dictionary<string, int>)typeof(Unibill.Unibiller).GetField("purchases", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        try
        {
            purchases["apache"] = 1;
            Host.Run(2);
            Assert.True(Visible("Fly"));
        }
        finally { purchases.Remove("apache"); }

        Swipe(200);
        Swipe(200);
        Assert.True(Visible("Fly"));
        TapOn("Fly");
        Assert.Equal("Nevada1", Application.loadedLevelName);
        Assert.Equal("cobra", PlayerPrefs.GetString("vehicle"));
        AssertNoErrors();
    }

    [Fact]
    public void J3_SwipingPicksAMissionWithItsBadgeAndLockAndFliesIt()
    {
        PlayerPrefs.SetInt("level6", 1);
        Host.LoadLevel("missions");
        Host.RunSeconds(0.5f);
        AudioSource pageSound = GameObject.Find("Carousel").audio;
        Swipe(-10); // too short to switch the page: no sound
        Assert.False(pageSound.isPlaying);
        // Each 300-pixel drag moves one page, so six reach mission 6, which level6 = 1 marks as
        // completed.
        for (int i = 0; i < 6; i++) Swipe(-300);
        Assert.True(pageSound.isPlaying);
        Assert.Equal("6", PlayerPrefs.GetString("mission"));
        Assert.True(Visible("Completed"));
        Assert.False(Visible("Fly"));
        Assert.NotNull(Shown("required_tex"));

        Swipe(-300);
        Swipe(-300);
        Assert.Equal("8", PlayerPrefs.GetString("mission"));
        Assert.Equal(18, Mission1.mission);
        Assert.False(Visible("Completed"));
        Assert.True(Visible("Fly"));
        TapOn("Fly");
        Assert.Equal("mission8", Application.loadedLevelName);
        AssertNoErrors();
    }

    [Fact]
    public void J4_LinksOpenTheirPagesAndTheOtherSimsPanelOpensAndCloses()
    {
        Host.LoadLevel("Main_menu");
        Host.Run(2);
        foreach (string button in new[] { "Base", "Aircav", "Facebook", "Twitter", "OtherSims_ApacheInfo", "RateTheApp" }) TapOn(button);
        Assert.Contains("ShowRaterPopup", Host.Log);
        // Six taps give five opened pages, which must match this list in content and order, and
        // the rater popup appears only as a log entry.
        Assert.Equal(new[] { "http://www.mobile-sim.example/", "https://play.google.com/store/apps/details?id=com.chinook&hl=en",
            "fb://profile/000000000000000", "https://www.facebook.com/examplegamepage", "https://twitter.com/pelriRo" }, Host.OpenedUrls);
        Assert.False(Visible("OtherSims_background"));

        TapOn("OtherSims");
        Assert.True(Visible("OtherSims_background") && Visible("OtherSims_briefing"));
        // Cleared so that the next comparison covers only the three links inside the panel.
        Host.OpenedUrls.Clear();
        foreach (string button in new[] { "OtherSims_BlackSharkInfo", "OtherSims_ApacheInfo", "OtherSims_OspreyLink" }) TapOn(button);
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.carrierops2.carrierops2&hl=en",
            "https://play.google.com/store/apps/details?id=com.carrieropsuh60&hl=en",
            "https://play.google.com/store/apps/details?id=com.ospreyops&hl=cs" }, Host.OpenedUrls);

        TapOn("OtherSims");
        Assert.False(Visible("OtherSims_background") || Visible("OtherSims_briefing"));
        AssertNoErrors();
    }
}
