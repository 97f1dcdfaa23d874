/*
 * A toggle button shown only while the FLIR view flag is set. Each tap on it flips the static bhot
 * flag. It shows B_tex while bhot is false and W_tex while it is true. FLIR_BHOT is active while bhot
 * is true and FLIR_WHOT while it is false.
 */
using UnityEngine;

public class Bhot_script : MonoBehaviour
{
    public Texture2D B_tex;
    public Texture2D W_tex;
    [System.NonSerialized]
    public static bool bhot;
    private GameObject bHot_obj;
    private GameObject wHot_obj;
    // Use this for initialization
    void Start()
    {
        // Starts hidden; Update enables it once inFlir is true.
        guiTexture.texture = B_tex;
        guiTexture.enabled = false;
        bHot_obj = GameObject.Find("FLIR_BHOT");
        wHot_obj = GameObject.Find("FLIR_WHOT");
    }

    // Update is called once per frame
    void Update()
    {
        if (Flir_script.inFlir)
        {
            guiTexture.enabled = true;
            // Only one branch runs per frame, so a tap flips bhot once and the texture swaps on
            // the next frame.
            if (!bhot)
            {
                guiTexture.texture = B_tex;
                if (Input.GetMouseButtonDown(0))
                {
                    if ((guiTexture.HitTest(Input.mousePosition)))
                    {
                        bhot = true;
                    }
                }
            }
            else
            {
                guiTexture.texture = W_tex;
                if (Input.GetMouseButtonDown(0))
                {
                    if ((guiTexture.HitTest(Input.mousePosition)))
                    {
                        bhot = false;
                    }
                }
            }
        }
        else
        {
            guiTexture.enabled = false;
        }
        bHot_obj.active = bhot;
        wHot_obj.active = !bhot;
    }
}
