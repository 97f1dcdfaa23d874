/*
 * Once at start, enables exactly one of the objects named "Text" and "Text_LO" based on screen
 * width, and leaves both untouched at widths of 960 or less.
 */
using UnityEngine;

[System.Serializable]
public class Text_switch : MonoBehaviour {
	
	public GameObject TextLO;			//low resolution
	public GameObject TextHI;			//high resolution
	
	public virtual void Start () {
		
		if( Screen.width > 960){
			// Width 1136 gets the low-resolution text; any other width above 960, such as 1334,
			// gets the high-resolution one.
			if (Screen.width == 1136){
				TextLO = GameObject.Find("Text_LO");
				TextHI = GameObject.Find("Text");
				
				TextHI.active = false;
				TextLO.active = true;			
			}
			
			else {
				TextLO = GameObject.Find("Text_LO");
				TextHI = GameObject.Find("Text");
				
				TextHI.active = true;
				TextLO.active = false;			
			}
		}
	}
}
