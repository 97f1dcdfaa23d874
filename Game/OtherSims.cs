/*
 * Toggle button for the more-apps panel: each tap flips the static otherSims flag, and the link
 * buttons in the panel read that flag every frame. Awake resets the flag and
 * simulation_btn.flySimulation, Start enlarges the inset on wide screens, and Update swaps between
 * the normal and tapped textures to match the flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OtherSims : MonoBehaviour 
{	
	public Texture2D guiFreeFlight;
	public Texture2D guiFreeFlight_tapped;
	public AudioSource click;
	
    /// <summary>
    /// Static, so every link button reads the same open or closed state without holding a reference
    /// to this component.
    /// </summary>
    [System.NonSerialized]
    public static bool otherSims = false;
	
	//more games control
	public GameObject More_games_control;

	
	public virtual void Start() 
	{
		// Both sizes are read before any scaling, so each axis is multiplied from its editor
		// value: a 100x50 inset becomes 200x100 above 2000 px wide, or 114x57 at exactly 1136.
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
		}
		if(Screen.width == 1136)
		{
			Rect inset = guiTexture.pixelInset;
			inset.width = imageSizeX * 1.14f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = imageSizeY * 1.14f;
			guiTexture.pixelInset = inset;
		}
		
		More_games_control = GameObject.Find("More_games_control");
	}

	public virtual void Awake () 
	{
		guiTexture.texture = guiFreeFlight;
		simulation_btn.flySimulation = false;
		otherSims = false;
	}
	
	public virtual void Update ()
	{
		if(otherSims == false)
			guiTexture.texture = guiFreeFlight;
		else
			guiTexture.texture = guiFreeFlight_tapped;
		
				
						
		//new input system
		if (Input.GetMouseButtonDown(0))
		{
			if(this.guiTexture.HitTest(Input.mousePosition))
			{
				click.Play();
				
				
				// A tap clears a tutorial overlay clone and resets the mission state before the
				// panel opens or closes.
				Destroy(GameObject.Find("GUI_FLIR_tutorial(Clone)"));
				Mission1.mission = 0;
				
				
				// Turns free flight off whenever it was on.
				if(ControlsInfo.freeflight)
					ControlsInfo.freeflight = false;
				
				//animate
				if(otherSims == false)
					otherSims = true;
				else
					otherSims = false;
				
			}//end if
		}//end if
		
	}//end update

	public virtual IEnumerator Delay ()
	{
		yield return new WaitForSeconds((float)0.1);
		guiTexture.texture = guiFreeFlight;
	}
}
