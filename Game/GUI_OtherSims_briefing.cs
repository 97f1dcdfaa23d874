/*
 * Shows the other-sims briefing image only while OtherSims.otherSims is true; Start hides it and
 * Update checks the static flag every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_OtherSims_briefing : MonoBehaviour
{
    public Texture2D tex;
    public virtual void Start ()
    {
        guiTexture.texture = tex;
        guiTexture.enabled = false;
    }
    public virtual void Update () 
    {
        if(OtherSims.otherSims)
        {
        guiTexture.enabled = true;
        }
        else
        {
        guiTexture.enabled = false;
        }
    }
}
