/*
 * Swaps the texture and tint of this object's material to show FLIR display modes for a set of
 * vehicles read from the saved preference, and darkens the material on night missions. Awake
 * records the material's starting texture and finds the FLIR_BHOT and FLIR_WHOT objects. Update
 * then chooses one of three looks: the original texture with a grey tint when DTV is on or FLIR is
 * off, a near-black tint when FLIR_BHOT is active, and whiteTex otherwise. Tints are darker when
 * the static noc flag is set.
 */
using UnityEngine;

[System.Serializable]
public class Texture_change : MonoBehaviour {
	
	public GameObject BHOT;
	public GameObject WHOT;
	/// <summary>
	/// The texture found at Awake, used to restore the material whenever it leaves the whiteTex
	/// look.
	/// </summary>
	Texture texture;
	public Texture whiteTex;
	/// <summary>
	/// A wider set than Flir_script.Apache, since it also includes ka50 and kiowa; when false,
	/// Update does nothing.
	/// </summary>
	bool apache;
	
	public static bool prepinac;

	/// <summary>
	/// Static; Awake sets it from the loaded scene name.
	/// </summary>
	public static bool noc;
	
	public virtual void Awake () {
		texture = gameObject.renderer.material.mainTexture;
		
		BHOT = GameObject.Find ("FLIR_BHOT");
		WHOT = GameObject.Find ("FLIR_WHOT");
		
		if (PlayerPrefs.GetString("vehicle") == "apache" || PlayerPrefs.GetString("vehicle") == "ka50" || PlayerPrefs.GetString("vehicle") == "cobra" || PlayerPrefs.GetString("vehicle") == "kiowa" || PlayerPrefs.GetString("vehicle") == "tiger"){
			apache = true;
		}
		else {
			apache = false;
		}
		
		// Each night mission has an "LO_" variant, so both names must be listed.
		if (Application.loadedLevelName == "mission13" || Application.loadedLevelName == "LO_mission13" || Application.loadedLevelName == "mission14" || Application.loadedLevelName == "LO_mission14" || Application.loadedLevelName == "mission27" || Application.loadedLevelName == "LO_mission27" || Application.loadedLevelName == "mission28" || Application.loadedLevelName == "LO_mission28"){
			noc = true;
		}
		else {
			noc = false;
		}		
	}
		
	public virtual void Update () {
		
		//FLIR Texture change
		
		if (apache){
			
			if (Flir_script.inFlir){
				if (DTV_script.dtvOn){
					
					gameObject.renderer.material.mainTexture = texture;
					
					if (noc){
						gameObject.renderer.material.color = new Color(0.2f, 0.2f, 0.2f, 1);
					}
					else {
					gameObject.renderer.material.color = new Color(0.6f, 0.6f, 0.6f, 1);
					}
				}
				
				else if (BHOT.active){
					// Only the tint changes in this branch, so the material keeps whichever
					// texture it already had: whiteTex if the white mode was shown before,
					// otherwise the original.
					if (noc){
					gameObject.renderer.material.color = new Color(0.1f, 0.1f, 0.1f, 1);
					}
					else {
						gameObject.renderer.material.color = new Color(0.1f, 0.1f, 0.1f, 1);
					}
				}
				
				else {
					if (noc){
						gameObject.renderer.material.mainTexture = whiteTex;
						// Colour components above 1 brighten the white texture further on night
						// missions.
						gameObject.renderer.material.color = new Color(2, 2, 2, 1.5f);
					}
					else {
						gameObject.renderer.material.mainTexture = whiteTex;
						gameObject.renderer.material.color = new Color(1, 1, 1, 1);
					}
				}
			}
			
			else {
				if (noc){
					gameObject.renderer.material.color = new Color(0.2f, 0.2f, 0.2f, 1);
					// Compares before assigning, so the texture is only reassigned after a
					// whiteTex swap.
					if (gameObject.renderer.material.mainTexture != texture){
						gameObject.renderer.material.mainTexture = texture;
					}
				}
				else {
					gameObject.renderer.material.color = new Color(0.6f, 0.6f, 0.6f, 1);
						if (gameObject.renderer.material.mainTexture != texture){
						gameObject.renderer.material.mainTexture = texture;
					}
				}
			}
			
		} // End of APACHE is TRUE
		
	} // end of Update
} // end of Texture_change
