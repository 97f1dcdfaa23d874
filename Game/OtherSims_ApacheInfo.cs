/*
 * Link button inside the more-apps panel that opens a store page through Application.OpenURL.
 * Start scales its inset to the screen width and, above 2000 px, moves it to a fixed spot on
 * screen; Update reacts to a tap only while OtherSims.otherSims marks the panel as open.
 */
using UnityEngine;

[System.Serializable]
public class OtherSims_ApacheInfo : MonoBehaviour 
{
	public Texture2D btn;
	
	public virtual void Start()
	{
		float imageSizeX = guiTexture.pixelInset.width;
		float imageSizeY = guiTexture.pixelInset.height;
		
		if(Screen.width > 2000)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = imageSizeX * 2;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = imageSizeY * 2;
			guiTexture.pixelInset = inset;
			
			// GUITexture transform positions are in viewport units, so x 0.37 and y 0.47 anchor
			// the button 37% across and 47% up the screen.
			Vector3 pos = transform.position;
			pos.x = 0.37f;
			transform.position = pos;
			
			pos = transform.position;
			pos.y = 0.47f;
			transform.position = pos;
		}
		else if(Screen.width == 1920)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = imageSizeX * 1.69f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = imageSizeY * 1.69f;
			guiTexture.pixelInset = inset;
		}
		else if(Screen.width == 1334)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = imageSizeX * 1.17f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = imageSizeY * 1.17f;
			guiTexture.pixelInset = inset;
		}
	}
	
	public virtual void Awake () 
	{
		guiTexture.texture= btn;
	}

	public virtual void Update () 
	{
		// Taps count only while the panel flag is set; with the panel closed the click is ignored.
		if(OtherSims.otherSims)
		{
			if (Input.GetMouseButtonDown(0))
			{
				if(this.guiTexture.HitTest(Input.mousePosition))
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.carrieropsuh60&hl=en");
					
				}//end if
			}//end if
		}
	}
}
