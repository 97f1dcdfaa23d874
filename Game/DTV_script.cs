/*
 * Provides the on-screen button that toggles DTV mode. It sizes its own GUI texture by screen
 * width or device generation, finds related objects by name, and flips the static dtvOn flag when
 * clicked while FLIR view is active. Other scripts read dtvOn; Decal, for example, hides its
 * renderer while the flag is true. Update uses the dtv_napis and dtv_switch references that Start
 * fills in.
 */
using UnityEngine;

public class DTV_script : MonoBehaviour {
	
	public Texture2D tex;
	/// <summary>
	/// Static so other components can read the toggle without a reference; Start resets it to
	/// false, so each load starts with DTV off.
	/// </summary>
	public static bool dtvOn;
	
	private GameObject bHot_obj;
	private GameObject wHot_obj;
	private GameObject FlirCam;
	private GameObject dtv_switch;
	private GameObject dtv_napis;
	
	void Start () {
		Rect inset;
		if(Screen.width > 2000){
			int width=200;
			inset=guiTexture.pixelInset;
			inset.width=width;
			guiTexture.pixelInset=inset;
			
			int height=200;
			inset=guiTexture.pixelInset;
			inset.height=height;
			guiTexture.pixelInset=inset;
		}else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || Screen.width == 1920){
			float width=169f;
			inset=guiTexture.pixelInset;
			inset.width=width;
			guiTexture.pixelInset=inset;
			
			float height=169f;
			inset=guiTexture.pixelInset;
			inset.height=height;
			guiTexture.pixelInset=inset;
		}else if(iPhoneSettings.generation == iPhoneGeneration.iPhone6 || Screen.width == 1334){
			float width=117f;
			inset=guiTexture.pixelInset;
			inset.width=width;
			guiTexture.pixelInset=inset;
			
			float height=117f;
			inset=guiTexture.pixelInset;
			inset.height=height;
			guiTexture.pixelInset=inset;
		}else if(Screen.width == 1024){
			int width=100;
			inset=guiTexture.pixelInset;
			inset.width=width;
			guiTexture.pixelInset=inset;
			
			int height=100;
			inset=guiTexture.pixelInset;
			inset.height=height;
			guiTexture.pixelInset=inset;
		}else{
			int width=100;
			inset=guiTexture.pixelInset;
			inset.width=width;
			guiTexture.pixelInset=inset;
			
			int height=100;
			inset=guiTexture.pixelInset;
			inset.height=height;
			guiTexture.pixelInset=inset;
		}

		// These lookups go by object name, so renaming DTV_switch or DTV_napis in the scene leaves
		// those fields null, and both are used right below and in Update.
		bHot_obj = GameObject.Find("FLIR_WHOT");
		wHot_obj = GameObject.Find("FLIR_BHOT");
		FlirCam = GameObject.Find("Flir_camera");
		dtv_switch = GameObject.Find("DTV_switch");
		dtv_napis = GameObject.Find("DTV_napis");
		// The label and switch are deactivated to match dtvOn being false, so the first click
		// turns all three on together.
		dtv_napis.active = false;
		dtvOn = false;
		dtv_switch.active = false;
		guiTexture.texture = tex;
		
	}
	
	void Update () {
		if(Flir_script.inFlir == true){
			guiTexture.enabled = true;
			// A click counts only on the frame the left button goes down with the pointer inside
			// this texture. The label and switch are set from dtvOn rather than toggled on their
			// own, so they stay in step with it.
			if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
				dtvOn = !dtvOn;
				dtv_napis.active = dtvOn;
				dtv_switch.active = dtvOn;
			}
		}else{
			guiTexture.enabled = false;
		}
	}
}
