/*
 * A button that shows its tapped texture and opens a web page in the frame a press lands on it,
 * and shows its normal texture in every other frame.
 */
using UnityEngine;

public class Base : MonoBehaviour
{

    public Texture2D guiFreeFlight;
    public Texture2D guiFreeFlight_tapped;




    void Awake()
    {
        guiTexture.texture = guiFreeFlight;   //connect the selecion gui texture

    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
        {

            guiTexture.texture = guiFreeFlight_tapped;
            Application.OpenURL("http://www.mobile-sim.example/");

        }
        else
        {
            guiTexture.texture = guiFreeFlight;
        }
    }

}
