/*
 * Places and runs the left-hand tail-rotor touch button, the mirror image of GUI_tail_rotor. Awake
 * assigns the left arrow texture and saves the starting colour. Start picks an inset for the
 * screen width or device generation. While not paused and not in FLIR view, Update sets
 * helicopter_script.tailRotorDirection to 2 for a held touch on the button and raises the static
 * touched flag. When GUI_tail_rotor.touched is also up and Dashboard_Gauges_Script.vyskaInt is 2
 * or less, the direction is set to 0 and the button is tinted dark red; the two classes share
 * state only through these static flags and the direction value.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_tail_rotor_negative : MonoBehaviour
{
	public Texture2D leftArrow;

	/// <summary>
	/// Read by GUI_tail_rotor for its both-pressed check. Because it is static, one value holds for
	/// all instances.
	/// </summary>
	[NonSerialized]
	public static bool touched;

	[NonSerialized]
	public static bool multiTouchEnabled;

	private Color defaultColor;

	public virtual void Awake()
	{
		base.useGUILayout = false;
		this.guiTexture.enabled = true;
		this.guiTexture.texture = this.leftArrow;
		// Read before Update ever tints the button, so the saved colour is the one set in the
		// scene.
		this.defaultColor = this.guiTexture.color;
		GUI_tail_rotor_negative.multiTouchEnabled = true;
	}

	public virtual void Start()
	{
		Rect inset;
		// Uses the same branch order as GUI_tail_rotor, and the order matters: an iPad3Gen device
		// with width 2732 takes the inner first case. Each x here is minus the right button's x
		// plus width, so the two buttons mirror each other about the inset origin: 400 + 400 gives
		// -800, and 371.8 + 338 gives -709.8.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			if (Screen.width == 2732)
			{
				// Rect is a struct returned by value, hence the read, edit and write-back for each
				// field.
				inset = this.guiTexture.pixelInset;
				inset.x = -1067.2f;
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
				inset.x = -800f;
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
			inset.x = -709.8f;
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
			inset.x = -630f;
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
			inset.x = -546f;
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
			inset.x = -400f;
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
			inset.x = -420f;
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
			inset.x = -350f;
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
			inset.x = -350f;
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
		// Cleared because the static flag would otherwise carry a stale press over from an earlier
		// scene.
		GUI_tail_rotor_negative.touched = false;
	}

	public virtual void Update()
	{
		if (!Pause_script.pauseValue)
		{
			if (!Flir_script.inFlir)
			{
				// Reset every frame, as is the touched flag. A tint below is set only while a held
				// touch hits the button or both flags are up.
				this.guiTexture.color = this.defaultColor;
				this.guiTexture.enabled = true;
				GUI_tail_rotor_negative.touched = false;
				foreach (Touch touch in Input.touches)
				{
					// Touches in Began, Ended or Canceled clear the flag wherever they are on
					// screen. With two fingers down, lifting or placing another finger drops this
					// button's flag for that frame, unless a held touch on it comes later in the
					// array.
					if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
					{
						if (this.guiTexture.HitTest((Vector3)touch.position))
						{
							this.guiTexture.color = Color.gray;
							helicopter_script.tailRotorDirection = 2;
							GUI_tail_rotor_negative.touched = true;
						}
						// Checked for each held touch after the hit test, so the cancel overrides
						// the 2 just written. Example: left and right both held with vyskaInt 2
						// gives direction 0 and a red tint; with vyskaInt 5, the direction stays
						// whatever the last-run button wrote.
						if (GUI_tail_rotor_negative.touched && GUI_tail_rotor.touched && Dashboard_Gauges_Script.vyskaInt <= 2)
						{
							helicopter_script.tailRotorDirection = 0;
							this.guiTexture.color = new Color(0.3f, 0f, 0f, 0.6f);
						}
					}
					else
					{
						GUI_tail_rotor_negative.touched = false;
					}
				}
			}
			else
			{
				// Hidden buttons skip the touch loop, so neither the flag nor the direction
				// changes while FLIR view or pause is on.
				this.guiTexture.enabled = false;
			}
		}
		else
		{
			this.guiTexture.enabled = false;
		}
	}
}
