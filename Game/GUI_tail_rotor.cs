/*
 * Places and runs the right-hand tail-rotor touch button. Awake sets the texture and saves the
 * starting colour. Start sizes and positions the button for the detected screen width or device
 * generation. Update polls touches every frame while neither Pause_script.pauseValue nor
 * Flir_script.inFlir is set. A held press sets helicopter_script.tailRotorDirection to 1 and
 * raises the static touched flag, which GUI_tail_rotor_negative reads; this class reads that
 * class's flag in turn, and when both flags are up and Dashboard_Gauges_Script.vyskaInt is at most
 * 2, the direction becomes 0.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_tail_rotor : MonoBehaviour
{
	public Texture2D rightArrow;

	/// <summary>
	/// Static so the opposite button can read it. It stays set across frames until a touch in a
	/// non-held phase clears it.
	/// </summary>
	[NonSerialized]
	public static bool touched;

	[NonSerialized]
	public static bool multiTouchEnabled;

	/// <summary>
	/// Captured in Awake before any tint is applied. Update restores it every frame, so the grey or
	/// red tint lasts only while the press lasts.
	/// </summary>
	private Color defaultColor;

	public virtual void Start()
	{
		Rect inset;
		// Branches are tested in order and the first match wins; a screen that matches none keeps
		// the inset set in the scene. In every branch the height is 0.64 of the width, for example
		// 400 × 0.64 = 256.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			// Same layout as the branch below, scaled by 1.334: 400 becomes 533.6, -780 becomes
			// -1040.52, and 256 becomes 341.504.
			if (Screen.width == 2732)
			{
				// pixelInset returns a copy of a Rect struct, so each field is edited on a local
				// and written back; assigning this.guiTexture.pixelInset.x directly would not
				// compile.
				inset = this.guiTexture.pixelInset;
				inset.x = 533.6f;
				this.guiTexture.pixelInset = inset;
				inset = this.guiTexture.pixelInset;
				inset.y = -1040.52f;
				this.guiTexture.pixelInset = inset;
				inset = this.guiTexture.pixelInset;
				inset.width = 533.6f;
				this.guiTexture.pixelInset = inset;
				inset = this.guiTexture.pixelInset;
				inset.height = 341.504f;
				this.guiTexture.pixelInset = inset;
			}
			else
			{
				inset = this.guiTexture.pixelInset;
				inset.x = 400f;
				this.guiTexture.pixelInset = inset;
				inset = this.guiTexture.pixelInset;
				inset.y = -780f;
				this.guiTexture.pixelInset = inset;
				inset = this.guiTexture.pixelInset;
				inset.width = 400f;
				this.guiTexture.pixelInset = inset;
				inset = this.guiTexture.pixelInset;
				inset.height = 256f;
				this.guiTexture.pixelInset = inset;
			}
		}
		else if (Screen.width == 1920)
		{
			inset = this.guiTexture.pixelInset;
			inset.x = 371.8f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.y = -557.7f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.width = 338f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.height = 216.32f;
			this.guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 1600)
		{
			inset = this.guiTexture.pixelInset;
			inset.x = 330f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.y = -495f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.width = 300f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.height = 192f;
			this.guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 1440)
		{
			inset = this.guiTexture.pixelInset;
			inset.x = 286f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.y = -462f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.width = 260f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.height = 166.4f;
			this.guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			inset = this.guiTexture.pixelInset;
			inset.x = 200f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.y = -390f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.width = 200f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.height = 128f;
			this.guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			inset = this.guiTexture.pixelInset;
			inset.x = 220f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.y = -330f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.width = 200f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.height = 128f;
			this.guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 1024 && Screen.height == 600)
		{
			inset = this.guiTexture.pixelInset;
			inset.x = 150f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.y = -300f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.width = 200f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.height = 128f;
			this.guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			inset = this.guiTexture.pixelInset;
			inset.x = 150f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.y = -330f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.width = 200f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.height = 128f;
			this.guiTexture.pixelInset = inset;
		}
		// The flag is static and outlives a scene reload, so it is cleared here before the first
		// Update.
		GUI_tail_rotor.touched = false;
	}

	public virtual void Awake()
	{
		base.useGUILayout = false;
		this.guiTexture.enabled = true;
		this.guiTexture.texture = this.rightArrow;
		this.defaultColor = this.guiTexture.color;
		GUI_tail_rotor.multiTouchEnabled = true;
	}

	public virtual void Update()
	{
		if (!Pause_script.pauseValue)
		{
			if (!Flir_script.inFlir)
			{
				this.guiTexture.enabled = true;
				this.guiTexture.color = this.defaultColor;
				GUI_tail_rotor.touched = false;
				foreach (Touch touch in Input.touches)
				{
					// Only held touches count. A touch in its Began frame is ignored, so a press
					// takes effect from the next frame. The flag is cleared each frame above, and
					// any touch in Began, Ended or Canceled, on this button or elsewhere, clears it too.
					if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
					{
						if (this.guiTexture.HitTest((Vector3)touch.position))
						{
							this.guiTexture.color = Color.gray;
							helicopter_script.tailRotorDirection = 1;
							GUI_tail_rotor.touched = true;
						}
						// Runs for every held touch, not just touches on this button.
						// GUI_tail_rotor_negative.touched may hold this frame's value or the last
						// frame's, depending on which script's Update runs first. Example: both
						// buttons held with vyskaInt 1 gives direction 0 and a dark red tint; with
						// vyskaInt 3, the direction left is whatever the last-run button wrote, 1
						// or 2.
						if (GUI_tail_rotor.touched && GUI_tail_rotor_negative.touched && Dashboard_Gauges_Script.vyskaInt <= 2)
						{
							helicopter_script.tailRotorDirection = 0;
							this.guiTexture.color = new Color(0.3f, 0f, 0f, 0.6f);
						}
					}
					else
					{
						GUI_tail_rotor.touched = false;
					}
				}
			}
			else
			{
				// While in FLIR view the button is hidden and the touch loop is skipped, so
				// touched keeps its last value.
				this.guiTexture.enabled = false;
			}
		}
		else
		{
			this.guiTexture.enabled = false;
		}
	}
}
