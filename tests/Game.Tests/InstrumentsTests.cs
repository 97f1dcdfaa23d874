using UnityEngine;
using Xunit;

public class InstrumentsTests : EngineTest
{
    [Fact]
    public void AltitudeReadoutShowsTheMeasuredHeightAndFollowsAClimb()
    {
        GameObject ground = Make("ground", typeof(BoxCollider));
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

        heli.rigidbody.velocity = new Vector3(0, 10, 0);
        Host.RunSeconds(1);
        Assert.True(Dashboard_Gauges_Script.vyskaInt > 95 + 25);
        Assert.Equal("ALT: " + Dashboard_Gauges_Script.vyskaInt + " ft", text.GetComponent<TextMesh>().text);
        AssertNoErrors();
    }
}
