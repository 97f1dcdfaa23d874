/*
 * Shows a completion badge for the mission currently picked in SwipeControl_mission. Start
 * enlarges the GUITexture's pixel inset once for certain screen widths. Update then checks every
 * frame whether the saved PlayerPrefs flag for that mission equals 1, and enables or hides the
 * texture to match.
 */
using UnityEngine;

[System.Serializable]
public class GUI_completed : MonoBehaviour
{
	/// <summary>
	/// Runs once, so changing or rotating the screen later does not rescale the badge.
	/// </summary>
	public void Start ()
		{
		float originalWidth;
		float originalHeight;
		originalWidth = guiTexture.pixelInset.width;
		originalHeight = guiTexture.pixelInset.height;
		
		// Screens wider than 2000 pixels get double size, so a 100 by 50 inset becomes 200 by 100.
		// The inset's x and y are unchanged, so it grows from that corner.
		if (Screen.width > 2000)
			{
			float fullWidth = originalWidth * 2;
			// pixelInset is a Rect struct, so it is copied, edited and assigned back. Width and
			// height are written in two passes, each with a fresh copy.
			var pixInsetRect2 = guiTexture.pixelInset;
			pixInsetRect2.width = fullWidth;
			guiTexture.pixelInset = pixInsetRect2;
			float fullHeight = originalHeight * 2;
			var pixInsetRect3 = guiTexture.pixelInset;
			pixInsetRect3.height = fullHeight;
			guiTexture.pixelInset = pixInsetRect3;
			}
		// Only a width of exactly 1136 gets the 1.14 factor, so 100 by 50 becomes 114 by 57. The
		// two cases cannot both hold, and every other width keeps the inset set in the scene.
		if (Screen.width == 1136)
			{
			float fullWidth = originalWidth * 1.14f;
			var pixInsetRect2 = guiTexture.pixelInset;
			pixInsetRect2.width = fullWidth;
			guiTexture.pixelInset = pixInsetRect2;
			float fullHeight = originalHeight * 1.14f;
			var pixInsetRect3 = guiTexture.pixelInset;
			pixInsetRect3.height = fullHeight;
			guiTexture.pixelInset = pixInsetRect3;
			}
		}
	
	/// <summary>
	/// A mission value outside 0 to 32 matches no branch, so the texture keeps whatever enabled
	/// state the previous frame left.
	/// </summary>
	public void Update ()
		{
		// The selection is reread every frame, so swiping to another mission updates the badge
		// without any extra call.
		int mission = SwipeControl_mission.currentValue;
		if (mission == 0)
			{
			// PlayerPrefs.GetInt returns 0 for a key that was never saved, so an unplayed mission
			// shows no badge. Only the exact value 1 shows it.
			if (PlayerPrefs.GetInt("level0") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 1)
			{
			if (PlayerPrefs.GetInt("level1") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 2)
			{
			if (PlayerPrefs.GetInt("level2") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 3)
			{
			if (PlayerPrefs.GetInt("level3") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 4)
			{
			if (PlayerPrefs.GetInt("level4") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 5)
			{
			if (PlayerPrefs.GetInt("level5") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 6)
			{
			if (PlayerPrefs.GetInt("level6") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 7)
			{
			if (PlayerPrefs.GetInt("level7") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 8)
			{
			if (PlayerPrefs.GetInt("level8") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 9)
			{
			if (PlayerPrefs.GetInt("level9") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 10)
			{
			if (PlayerPrefs.GetInt("level10") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 11)
			{
			if (PlayerPrefs.GetInt("level11") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 12)
			{
			if (PlayerPrefs.GetInt("level12") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 13)
			{
			if (PlayerPrefs.GetInt("level13") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 14)
			{
			if (PlayerPrefs.GetInt("level14") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 15)
			{
			if (PlayerPrefs.GetInt("level15") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 16)
			{
			if (PlayerPrefs.GetInt("level16") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 17)
			{
			if (PlayerPrefs.GetInt("level17") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 18)
			{
			if (PlayerPrefs.GetInt("level18") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 19)
			{
			if (PlayerPrefs.GetInt("level19") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 20)
			{
			if (PlayerPrefs.GetInt("level20") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 21)
			{
			if (PlayerPrefs.GetInt("level21") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 22)
			{
			if (PlayerPrefs.GetInt("level22") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 23)
			{
			if (PlayerPrefs.GetInt("level23") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 24)
			{
			if (PlayerPrefs.GetInt("level24") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 25)
			{
			if (PlayerPrefs.GetInt("level25") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 26)
			{
			if (PlayerPrefs.GetInt("level26") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 27)
			{
			if (PlayerPrefs.GetInt("level27") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 28)
			{
			if (PlayerPrefs.GetInt("level28") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 29)
			{
			if (PlayerPrefs.GetInt("level29") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 30)
			{
			if (PlayerPrefs.GetInt("level30") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 31)
			{
			if (PlayerPrefs.GetInt("level31") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		else if (mission == 32)
			{
			// The last handled mission is 32; any further mission needs its own branch and key
			// here.
			if (PlayerPrefs.GetInt("level32") == 1 )
				{
				guiTexture.enabled = true;
				}
			else
				{
				guiTexture.enabled = false;
				}
			}
		}
}
