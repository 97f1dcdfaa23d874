/*
 * Link button inside the more-apps panel that opens another store page. Start scales its inset to
 * the screen width and, above 2000 px, pins it to a fixed viewport spot; Update follows a tap only
 * while OtherSims.otherSims is true.
 */
using UnityEngine;

[System.Serializable]
public class OtherSims_BlackSharkInfo : MonoBehaviour 
{
	public Texture2D btn;
	
	public virtual void Start()
	{
		float imageSizeX = guiTexture.pixelInset.width;
		float imageSizeY = guiTexture.pixelInset.height;
		
		// Branches are exclusive: a 1920 px screen gets a 1.69x inset and no repositioning, and
		// widths matching no branch keep the editor size.
		if(Screen.width > 2000)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = imageSizeX * 2;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = imageSizeY * 2;
			guiTexture.pixelInset = inset;
			
			Vector3 pos = transform.position;
			pos.x = 0.37f;
			transform.position = pos;
			
			// y 0.6 places this button highest of the three panel links, which share x 0.37 and
			// sit at 0.6, 0.47 and 0.32.
			pos = transform.position;
			pos.y = 0.6f;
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
		// The panel flag gates every tap, so the page opens only while the panel is shown.
		if(OtherSims.otherSims)
		{
			if (Input.GetMouseButtonDown(0))
			{
				if(this.guiTexture.HitTest(Input.mousePosition))
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.carrierops2.carrierops2&hl=en");
					
				}//end if
			}//end if
		}
	}
}
