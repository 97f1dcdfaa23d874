/*
 * Shows the tutorial image. When it is tapped, plays this object's audio and the tutorial movie
 * full screen on black, choosing the low or high resolution file from Resolution_script.lowRes; a
 * touch cancels the movie.
 */
using UnityEngine;

public class PlayMovie : MonoBehaviour {
	
public Texture2D tutorialGUI;

void Awake()
{
	guiTexture.texture = tutorialGUI;
}

void Update(){ 
		if(Resolution_script.lowRes == false)
		{
			if(Input.GetMouseButtonDown(0))
			{ //screen coordinates
				if(guiTexture.HitTest(Input.mousePosition)) 
				{
					audio.Play();
					iPhoneUtils.PlayMovie ("Tutorial_v1_HI.mp4", Color.black, iPhoneMovieControlMode.CancelOnTouch);
				}
			}
		}else 
		{	//LO RES MOVIE
			if(Input.GetMouseButtonDown(0))
			{ //screen coordinates
				if(guiTexture.HitTest(Input.mousePosition)) 
				{
					audio.Play();
					iPhoneUtils.PlayMovie ("Tutorial_v1_LO.mp4", Color.black, iPhoneMovieControlMode.CancelOnTouch);
				}
			}
		}
}//Update
	
}
