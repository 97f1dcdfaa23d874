/*
 * Shows a controls hint that starts invisible. It fades in once the ground-hit distance exceeds 10
 * after the pedals hint has gone, and fades out and destroys itself once rychlostInt exceeds 50.
 * Each frame it reads static state from Dashboard_Gauges_Script and NOTE_pedals. It reports its
 * own progress through the static controls_gone flag, which Start resets.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NOTE_control : MonoBehaviour {
	
	public Texture2D tex;
	
	/// <summary>
	/// Keeps the fade-in from starting more than once.
	/// </summary>
	private bool show;
	
	[NonSerialized]
	public static bool controls_gone;
	
	public virtual void Start() {
		float sirka = default(float);
		float vyska = default(float);
		Rect inset;
		Vector3 position;
		sirka = this.guiTexture.pixelInset.width;
		vyska = this.guiTexture.pixelInset.height;
		// Scales the original inset once by screen width, as in the calibration hint. The 1334
		// case only scales and does not move the texture.
		if (Screen.width > 2000) {
			inset = this.guiTexture.pixelInset;
			inset.width = (sirka * 2F);
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.height = (vyska * 2F);
			this.guiTexture.pixelInset = inset;
		}
		else {
			if (Screen.width == 1920) {
				inset = this.guiTexture.pixelInset;
				inset.width = (sirka * 1.69F);
				this.guiTexture.pixelInset = inset;
				inset = this.guiTexture.pixelInset;
				inset.height = (vyska * 1.69F);
				this.guiTexture.pixelInset = inset;
			}
			else {
				if (Screen.width == 1334) {
					inset = this.guiTexture.pixelInset;
					inset.width = (sirka * 1.17F);
					this.guiTexture.pixelInset = inset;
					inset = this.guiTexture.pixelInset;
					inset.height = (vyska * 1.17F);
					this.guiTexture.pixelInset = inset;
				}
			}
		}
		if (Screen.width == 1136) {
			inset = this.guiTexture.pixelInset;
			inset.width = (sirka * 1.5F);
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.height = (vyska * 1.5F);
			this.guiTexture.pixelInset = inset;
			position = this.transform.position;
			position.x = 0.31F;
			this.transform.position = position;
			position = this.transform.position;
			position.y = 0.5F;
			this.transform.position = position;
		}
		this.guiTexture.texture = this.tex;
		// Starts fully transparent so the fade-in in Update can reveal it.
		Color color = this.guiTexture.color;
		color.a = 0F;
		this.guiTexture.color = color;
		NOTE_control.controls_gone = false;
	}
	
	public virtual void Update() {
		// Uses non-short-circuit &, so every operand is evaluated on each frame.
		if ((Dashboard_Gauges_Script.groundHit.distance > 10) & (NOTE_pedals.pedals_gone == true) & !this.show) {
			this.StartCoroutine(this.Fade(0F, 1F, 2F));
			this.show = true;
		}
		// If this fires before the fade-in, the first Fade step still sets alpha to 1.
		if (((Dashboard_Gauges_Script.rychlostInt > 50) & (NOTE_pedals.pedals_gone == true)) & !NOTE_control.controls_gone) {
			NOTE_control.controls_gone = true;
			// This fade and the one inside Wait run at the same time and both write the same
			// alpha.
			this.StartCoroutine(this.Fade(1F, 0F, 2F));
			this.StartCoroutine(this.Wait());
		}
	}
	
	/// <summary>
	/// With duration 2, t gains 0.35 per second, so the loop ends after about 2.9 seconds.
	/// </summary>
	public virtual IEnumerator Fade(float startLevel, float endLevel, float duration) {
		float speed = (0.7F / duration);
		float t = 0F;
		while (t < 1F) {
			float a = Mathf.Lerp(startLevel, endLevel, t);
			Color color = this.guiTexture.color;
			color.a = a;
			this.guiTexture.color = color;
			yield return null;
			t += (Time.deltaTime * speed);
		}
	}
	
	public virtual IEnumerator Wait() {
		// Destroys the object only after its own full fade-out, about 2.9 seconds after the speed
		// condition is met.
		yield return this.StartCoroutine(this.Fade(1F, 0F, 2F));
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
}
