/*
 * Shows a tutorial hint once per scene while the helicopter is more than 1 unit above ground and
 * hover is off. The hoverNote latch stops the hint from reappearing after landing or after hover
 * has been turned on.
 */
using UnityEngine;

[System.Serializable]
public class Hover_note : MonoBehaviour
{

	public Texture2D hover_note;
	public static bool hoverNote;
	public  virtual  void  Awake (){
		guiTexture.enabled = false;
		hoverNote = false;
		// Also resets the flags of Hover and GUI_rotor_note for the new scene.
		Hover.hoverIsOn = false;
		GUI_rotor_note.guiRotor_clicked = false;
	}
	
	public  virtual  void  Update (){
		if(Dashboard_Gauges_Script.groundHit.distance <= 1)
		{
			guiTexture.enabled = false;
		}
		else
		{
			if(Tutorial.tutorialOn)
			{
				if(Hover.hoverIsOn == false)
				{
					if(hoverNote == false)
					{
						hoverNote = true;
						guiTexture.enabled = true;
						guiTexture.texture = hover_note;
					}
				}
				else
					guiTexture.enabled = false;
			}
			else
				guiTexture.enabled = false;
		}
	}
	
}
