/*
 * Draws laser marks over up to three fixed targets in the FLIR view when Laser_only is set. Update
 * projects each assigned target through FlirCamera into its static screen position. OnGUI then
 * draws cTexture at each target that GUI_target_switch reports as marked.
 */
using System;
using UnityEngine;

[Serializable]
public class target_laser_mark : MonoBehaviour
{
	public Texture cTexture;
	public Camera FlirCamera;
	public static Vector3 screenPos1;
	public static Vector3 screenPos2;
	public static Vector3 screenPos3;
	public int yOffset;
	public int xOffset;
	public bool Laser_only;
	/// <summary>
	/// These are only reset in Start here and are separate from the same-named flags on
	/// target_helfires.
	/// </summary>
	public static bool target1;
	public static bool target2;
	public static bool target3;
	public Transform targetPos1;
	public Transform targetPos2;
	public Transform targetPos3;
	
	public virtual void Start ()
	{
		target1 = false;
		target2 = false;
		target3 = false;
	}
	
	public virtual void Update ()
	{
		if(Laser_only)
		{
			// A target that is unassigned or destroyed stops updating, and OnGUI skips it by the
			// same null check.
			if(targetPos1 != null)
				screenPos1 = FlirCamera.WorldToScreenPoint(targetPos1.position);
			if(targetPos2 != null)
				screenPos2 = FlirCamera.WorldToScreenPoint(targetPos2.position);
			if(targetPos3 != null)
				screenPos3 = FlirCamera.WorldToScreenPoint(targetPos3.position);
		}
	}
				
	/// <summary>
	/// The three blocks are independent, so every marked target is drawn in the same frame.
	/// </summary>
	public virtual void OnGUI ()
	{
		if(Laser_only && Flir_script.inFlir)
	{
		if(GUI_target_switch.target1_marked && targetPos1 != null)
		{
			// Positive z hides targets behind the camera, and positive x and y skip points past
			// the left and bottom edges.
			if(!(screenPos1.x <= 0) && !(screenPos1.y <= 0) && !(screenPos1.z <= 0))
			{ //used in laser_only
				// y is flipped into GUI space, and the mark is 100 px, or 50 in low resolution,
				// shifted by xOffset and yOffset.
				if(Resolution_script.lowRes)
				GUI.DrawTexture(new Rect(screenPos1.x + xOffset, Screen.height - screenPos1.y - yOffset,
                                         50, 50), cTexture, ScaleMode.ScaleToFit, true, 0);
				else
					GUI.DrawTexture(new Rect(screenPos1.x + xOffset, Screen.height - screenPos1.y - yOffset,
                                         100, 100), cTexture, ScaleMode.ScaleToFit, true, 0);
			}
		}
		//as above
		if(GUI_target_switch.target2_marked && targetPos2 != null)
		{
			if(!(screenPos2.x <= 0) && !(screenPos2.y <= 0) && !(screenPos2.z <= 0))
			{
				if(Resolution_script.lowRes)
				GUI.DrawTexture(new Rect(screenPos2.x + xOffset, Screen.height - screenPos2.y - yOffset,
                                         50, 50), cTexture, ScaleMode.ScaleToFit, true, 0);
				else
					GUI.DrawTexture(new Rect(screenPos2.x + xOffset, Screen.height - screenPos2.y - yOffset,
                                         100, 100), cTexture, ScaleMode.ScaleToFit, true, 0);
			}
		}
		//as above
		if(GUI_target_switch.target3_marked && targetPos3 != null)
		{
			if(!(screenPos3.x <= 0) && !(screenPos3.y <= 0) && !(screenPos3.z <= 0))
			{
				if(Resolution_script.lowRes)
				GUI.DrawTexture(new Rect(screenPos3.x + xOffset, Screen.height - screenPos3.y - yOffset,
                                         50, 50), cTexture, ScaleMode.ScaleToFit, true, 0);
				else
					GUI.DrawTexture(new Rect(screenPos3.x + xOffset, Screen.height - screenPos3.y - yOffset,
                                         100, 100), cTexture, ScaleMode.ScaleToFit, true, 0);
			}
		}
	}
}

}
