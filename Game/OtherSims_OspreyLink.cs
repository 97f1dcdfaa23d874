/*
 * Link button inside the more-apps panel that opens a third store page. Start resizes its inset to
 * the screen width and, above 2000 px, moves it to a fixed viewport point; Update opens the page
 * on a tap while OtherSims.otherSims is true.
 */
using UnityEngine;

[System.Serializable]
public class OtherSims_OspreyLink : MonoBehaviour 
{
	public Texture2D btn;
	
	public virtual void Start()
	{
		float imageSizeX = guiTexture.pixelInset.width;
		float imageSizeY = guiTexture.pixelInset.height;
		
		if(Screen.width > 2000)
		{
			// Scaling uses the widths read at the start, so a 100 px wide inset becomes 200 px
			// here, or 117 px on a 1334 px screen.
			Rect inset = guiTexture.pixelInset;
			inset.width = imageSizeX * 2;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = imageSizeY * 2;
			guiTexture.pixelInset = inset;
			
			Vector3 pos = transform.position;
			pos.x = 0.37f;
			transform.position = pos;
			
			// y 0.32 puts this link lowest in the column the panel buttons share at x 0.37.
			pos = transform.position;
			pos.y = 0.32f;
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
		// Nothing happens unless the panel flag is set, even when the tap lands on this button.
		if(OtherSims.otherSims)
		{
			if (Input.GetMouseButtonDown(0))
			{
				if(this.guiTexture.HitTest(Input.mousePosition))
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.ospreyops&hl=cs");
					
				}//end if
			}//end if
		}
	}
}
