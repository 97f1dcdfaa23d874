/*
 * Shows a calibration hint texture, resizes it for a handful of exact screen widths, fades it out
 * and removes it. Start scales the GUITexture inset and fades alpha from 1 to 0. Update destroys
 * the object as soon as helicopter_script.calibratePressed is set. Otherwise Update starts a new
 * Wait on every frame, and the first one destroys the object about five seconds after the first
 * frame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NOTE_calibrate : MonoBehaviour {
	
	public Texture2D tex;
	
	public virtual IEnumerator Start() {
		float sirka = default(float);
		float vyska = default(float);
		Rect inset;
		Vector3 position;
		// The unscaled size is read once, so each branch scales it exactly once. Widths that match
		// no branch keep the original inset.
		sirka = this.guiTexture.pixelInset.width;
		vyska = this.guiTexture.pixelInset.height;
		if (Screen.width > 2000) {
			if (Screen.width == 2732) {
				// pixelInset and position return struct copies, so each edit is made on a copy and
				// written back.
				inset = this.guiTexture.pixelInset;
				inset.width = (sirka * 2.7F);
				this.guiTexture.pixelInset = inset;
				inset = this.guiTexture.pixelInset;
				inset.height = (vyska * 2.7F);
				this.guiTexture.pixelInset = inset;
			}
			else {
				inset = this.guiTexture.pixelInset;
				inset.width = (sirka * 2F);
				this.guiTexture.pixelInset = inset;
				inset = this.guiTexture.pixelInset;
				inset.height = (vyska * 2F);
				this.guiTexture.pixelInset = inset;
			}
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
					position = this.transform.position;
					position.x = 0.37F;
					this.transform.position = position;
				}
			}
		}
		// Checked outside the chain above, because 1136 matches none of those branches. It gets a
		// 1.5 scale and a fixed placement.
		if (Screen.width == 1136) {
			inset = this.guiTexture.pixelInset;
			inset.width = (sirka * 1.5F);
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.height = (vyska * 1.5F);
			this.guiTexture.pixelInset = inset;
			position = this.transform.position;
			position.x = 0.305F;
			this.transform.position = position;
			position = this.transform.position;
			position.y = 0.08F;
			this.transform.position = position;
		}
		this.guiTexture.texture = this.tex;
		yield return StartCoroutine(this.Fade(1F, 0F, 2F));
	}
	
	public virtual void Update() {
		if (helicopter_script.calibratePressed == true) {
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else {
			this.StartCoroutine(this.Wait());
		}
	}
	
	/// <summary>
	/// t advances by 0.5 / duration per second, so a duration of 2 takes about 4 seconds. The loop
	/// exits before setting alpha exactly to endLevel.
	/// </summary>
	public virtual IEnumerator Fade(float startLevel, float endLevel, float duration) {
		float speed = (0.5F / duration);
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
		yield return new WaitForSeconds(5F);
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
