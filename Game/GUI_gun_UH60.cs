/*
 * Sizes and shows a fire button with its own static shooting flag, working like the general gun
 * button but with fewer width cases: any width over 2000 gets 188 by 124.
 */
using UnityEngine;

public class GUI_gun_UH60 : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool shooting;
	
	public Texture2D tex;
	
	public void Start ()
	{
		Rect inset = guiTexture.pixelInset;
		
		if (Screen.width > 2000) {
			inset.width = 188;
			inset.height = 124;
		} else if (Screen.width == 1920) {
			inset.x = -32.11f;
			inset.y = -72.67f;
			inset.width = 185.90f;
			inset.height = 126.75f;
		} else if (Screen.width == 1334) {
			inset.x = -22.23f;
			inset.y = -50.31f;
			inset.width = 128.70f;
			inset.height = 87.75f;
		} else if (Screen.width == 1136) {
			inset.x = -19;
			inset.y = -43;
			inset.width = 110;
			inset.height = 75;
		} else if (Screen.width == 960) {
			inset.width = 110;
			inset.height = 75;
		} else {
			inset.width = 92;
			inset.height = 65;
		}
		
		guiTexture.pixelInset = inset;
	}
	
	public void Awake ()
	{
		guiTexture.texture					= tex;
		
		shooting 							= false;
	}
	
	public void Update ()
	{
		guiTexture.enabled = true;
		
		// Only a stationary touch counts, so a touch that is just beginning or moving over the
		// button leaves the flag unchanged.
		foreach (Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Stationary)
			{
				if(guiTexture.HitTest (touch.position) && !shooting)
				{
					shooting = true;
				}
			}
		}
	}
}
