/*
 * Shows a GUI texture button that toggles the static show_help flag on each press, scaling its
 * size up on large screens. Help is shown automatically on the first launch, tracked by a
 * PlayerPrefs key.
 */
using UnityEngine;
using System;

[Serializable]
public class help_button : MonoBehaviour
{
    public Texture2D Icon;
    [System.NonSerialized]
    public static bool show_help = false;
    public void Start()
    {
        // The original size is read once, so each scale factor applies to the authored inset, e.g.
        // 100 becomes 169 at 1920 wide.
        float w = gameObject.GetComponent<GUITexture>().pixelInset.width;
        float h = gameObject.GetComponent<GUITexture>().pixelInset.height;
        
        // Only widths above 2000 double the size, and only exactly 1920 gets 1.69; other widths
        // keep the authored size.
        if(Screen.width > 2000){
            float w1 = w * 2;
            Rect r = gameObject.GetComponent<GUITexture>().pixelInset;
            r.width = w1;
            gameObject.GetComponent<GUITexture>().pixelInset = r;
            
            float h1 = h * 2;
            Rect r2 = gameObject.GetComponent<GUITexture>().pixelInset;
            r2.height = h1;
            gameObject.GetComponent<GUITexture>().pixelInset = r2;
        }
        
        if(Screen.width == 1920){
            float w1 = w * 1.69f;
            Rect r = gameObject.GetComponent<GUITexture>().pixelInset;
            r.width = w1;
            gameObject.GetComponent<GUITexture>().pixelInset = r;
            
            float h1 = h * 1.69f;
            Rect r2 = gameObject.GetComponent<GUITexture>().pixelInset;
            r2.height = h1;
            gameObject.GetComponent<GUITexture>().pixelInset = r2;
        }
        
        
        
        gameObject.GetComponent<GUITexture>().texture = Icon;
        
    }
    
    public void Awake() 
    {
        // A missing key reads as 0, so help opens only until the key is set to 1.
        if(PlayerPrefs.GetInt("first_launch_v6") == 0)
        {
            show_help = true;
            PlayerPrefs.SetInt("first_launch_v6", 1);
        }else{
            show_help = false;
        }
    }
    public void Update()
    {
        if(Input.GetMouseButtonDown(0))
        {
            // Each press that lands on the texture flips the flag.
            if (GetComponent<GUITexture>().HitTest(Input.mousePosition)){
                show_help = !show_help;
            }
        }
    }
}
