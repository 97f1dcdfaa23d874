/*
 * Handles a touch button that can set v22_paka.current_mode to 3. Awake sets the starting texture
 * and stores the colour of the separate tex GUITexture. Start places and sizes the button once per
 * device. Update shows or hides the button with Flir_script.inFlir and scans new touches each
 * frame. A qualifying tap plays a sound and then either sets mode 3 or runs ChangeColor, which
 * tints tex red for two seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUI_v22_btn_flight : MonoBehaviour
{
	public Texture2D Off_texture;

	public Texture2D On_texture;

	public AudioSource v22_packa_audio;

	private Color defaultColor;

	/// <summary>
	/// This can be a different GUITexture from the object's own. defaultColor and the red flash
	/// both use it, not guiTexture.
	/// </summary>
	public GUITexture tex;

	public virtual void Awake()
	{
		useGUILayout = false;
		this.guiTexture.enabled = true;
		guiTexture.texture = On_texture;
		defaultColor = tex.color;
	}

	public virtual void Start()
	{
		Vector3 position;
		Rect inset;
		// Unlike the bars, nothing sets a default size first, so an unmatched device keeps the
		// inset from the scene. position.y places the button as a fraction of screen height; for
		// example, 0.34 puts it about a third of the way up.
		if (Screen.width > 2000 || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			if (Screen.width == 2732)
			{
				position = transform.position;
				position.y = 0.34f;
				transform.position = position;
				inset = guiTexture.pixelInset;
				inset.width = 272f;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.height = 204f;
				guiTexture.pixelInset = inset;
			}
			else
			{
				position = transform.position;
				position.y = 0.34f;
				transform.position = position;
				inset = guiTexture.pixelInset;
				inset.width = 160f;
				guiTexture.pixelInset = inset;
				inset = guiTexture.pixelInset;
				inset.height = 120f;
				guiTexture.pixelInset = inset;
			}
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920)
		{
			position = transform.position;
			position.y = 0.35f;
			transform.position = position;
			inset = guiTexture.pixelInset;
			inset.width = 160f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 101.4f;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334)
		{
			position = transform.position;
			position.y = 0.36f;
			transform.position = position;
			inset = guiTexture.pixelInset;
			inset.width = 93.6f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 70.2f;
			guiTexture.pixelInset = inset;
		}
		else if (Screen.width == 1024 || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			position = transform.position;
			position.y = 0.345f;
			transform.position = position;
			inset = guiTexture.pixelInset;
			inset.width = 80f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 60f;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || Screen.width == 1136)
		{
			position = transform.position;
			position.y = 0.36f;
			transform.position = position;
			inset = guiTexture.pixelInset;
			inset.width = 80f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 50f;
			guiTexture.pixelInset = inset;
		}
		else if (iPhoneSettings.generation == iPhoneGeneration.iPhone4 || iPhoneSettings.generation == iPhoneGeneration.iPhone4S || iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen || iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen || Screen.width == 960)
		{
			position = transform.position;
			position.y = 0.345f;
			transform.position = position;
			inset = guiTexture.pixelInset;
			inset.width = 80f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = 60f;
			guiTexture.pixelInset = inset;
		}
	}

	public virtual void Update()
	{
		if (!Flir_script.inFlir)
		{
			this.guiTexture.enabled = true;
		}
		else
		{
			this.guiTexture.enabled = false;
		}
		guiTexture.texture = v22_paka.current_mode == 3 ? On_texture : Off_texture;
		foreach (Touch touch in Input.touches)
		{
			// A touch counts only on its first frame, inside the button's screen rectangle,
			// outside FLIR view and while current_mode is not already 3. Once mode 3 is set, later
			// taps do nothing.
			if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest((Vector3)touch.position) && !Flir_script.inFlir && v22_paka.current_mode != 3)
			{
				v22_packa_audio.audio.Play();
				// The test is strictly greater. With rychlostInt at 280 the button flashes red; at
				// 281 it sets mode 3 and skips the second sound and the flash.
				if (Dashboard_Gauges_Script.rychlostInt > 280)
				{
					v22_paka.current_mode = 3;
				}
				else
				{
					this.audio.Play();
					// Each tap starts its own coroutine and none is cancelled, so flashes can
					// overlap. For taps at 0 and 1.5 seconds, both tint red, but the first
					// coroutine restores the colour at 2 seconds.
					StartCoroutine(ChangeColor());
				}
			}
		}
	}

	public virtual IEnumerator ChangeColor()
	{
		tex.color = Color.red;
		yield return new WaitForSeconds(2f);
		tex.color = defaultColor;
		yield return null;
	}
}
