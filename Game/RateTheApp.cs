using UnityEngine;

public class RateTheApp : MonoBehaviour {
	
//Rate the Game Icon
public Texture2D rateIcon;
public Texture2D rateIconTapped;
	//Rate the Game Icon
	private bool show_rate;
	
	// Use this for initialization 
	void Start () 
	{
		float imageSizeX = guiTexture.pixelInset.width;
    	float imageSizeY = guiTexture.pixelInset.height;
		Rect inset = guiTexture.pixelInset;
		
		// retina iPads
		if(Screen.width > 2000)
		{
		inset.width = imageSizeX * 2;
		inset.height = imageSizeY  * 2;
		}
		// 5.5in iphone
		if(Screen.width == 1920)
		{
		inset.width = imageSizeX * 1.69f;
		inset.height = imageSizeY  * 1.69f;
		}
		guiTexture.pixelInset = inset;
		show_rate = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{ //screen coordinates
			if(guiTexture.HitTest(Input.mousePosition)) 
			{
			 	GameObject.Find("KTAppRater").SendMessage("ShowRaterPopupJS",SendMessageOptions.DontRequireReceiver);
			}
		}//if
	}//update
}
