/*
 * Shows a map note while Dashboard_Gauges_Script.groundHit.distance is at most 50 and hides it
 * otherwise; once showGUI is true while the note is shown, the object is destroyed 0.2 seconds
 * later.
 */
using UnityEngine;
using System.Collections;

public class GUI_map_note : MonoBehaviour {
	
	public Texture2D GUI_tex;
	
	[System.NonSerialized]
	public static bool showGUI;
	
	public int number;
	
	public void Start ()
	{
		Rect inset = guiTexture.pixelInset;
		
		if (Screen.width > 2000) {
			inset.x = -512;
			inset.y = 280;
			inset.width = 1024;
			inset.height = 512;
			guiTexture.pixelInset = inset;
		} else if (Screen.width < 2000) {
			inset.x = -256;
			inset.y = 140;
			inset.width = 512;
			inset.height = 256;
			guiTexture.pixelInset = inset;
		}
		
		guiTexture.enabled = false;
		
		showGUI = false;
	}
	
	public void Update ()
	{
		if (Dashboard_Gauges_Script.groundHit.distance <= 50)
		{
			guiTexture.texture					= GUI_tex;
			guiTexture.enabled = true;
			
			if(showGUI == true)			StartCoroutine(DestroyGUI());
		}
		else
			guiTexture.enabled = false;
	}
	
	public IEnumerator DestroyGUI()
	{
		yield return new WaitForSeconds (0.2f);
		Destroy(gameObject);
	}
}
