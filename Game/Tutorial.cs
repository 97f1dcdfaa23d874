/*
 * A toggle button that flips the static tutorialOn flag when its GUITexture is tapped, playing a
 * sound and switching between the on and off textures. The flag starts true on each Awake.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial : MonoBehaviour {
	
	public static bool tutorialOn;
	
	public virtual void Awake () {
		guiTexture.texture = tutorialOntex;
		tutorialOn = true;
	}
	
	
	
	public Texture2D tutorialOfftex;
	public Texture2D tutorialOntex;
	
	public virtual void Update () {
		
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
			
			audio.Play();
			
			if (tutorialOn){
				tutorialOn = false;
				guiTexture.texture = tutorialOfftex;
			}
			
			else {
				tutorialOn = true;
				guiTexture.texture = tutorialOntex;
			}
		}
	}
}
