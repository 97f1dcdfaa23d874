/*
 * Shows a timed on-screen notice with a sound once the current mission's completion or landing
 * condition becomes true while the helicopter has not crashed. Update polls static flags on other
 * scripts and picks the block for target_waypoint.missionNr. On a newly met condition it latches
 * show or show2 and starts Delay. Delay waits, plays the AudioSource, enables the guiTexture and
 * runs Fade to ramp its alpha down before hiding it. Two-stage missions use tex for the first
 * notice and tex_2 for the second, and both share the one guiTexture.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Return_to_base : MonoBehaviour {

	/// <summary>
	/// Latch for the first notice. Once true, the first-stage condition no longer starts Delay, and
	/// only Awake clears it here.
	/// </summary>
	public bool show;
	/// <summary>
	/// Texture assigned in Awake, so mission blocks that never set a texture show this one unless
	/// tex_2 was set earlier.
	/// </summary>
	public Texture2D tex;
	public Texture2D tex_2;
	/// <summary>
	/// Latch for the second-stage notice, kept apart from show so that both stages can play once
	/// each.
	/// </summary>
	public bool show2;

	/// <summary>
	/// Clears both latches and starts with the notice hidden, so nothing appears until an Update
	/// block fires.
	/// </summary>
	public virtual void  Awake (){
		
		show = false;
		show2 = false;
		
		guiTexture.texture = tex;
		guiTexture.enabled = false;
	}

	/// <summary>
	/// Each block compares missionNr with one value, so at most one mission block acts per frame.
	/// Every trigger needs crashedHelicopter to be false, and many also need
	/// Mission_failed.missionFailed to be false. Because of the latch test, each notice plays once
	/// per scene load even while its condition stays true.
	/// </summary>
	public virtual void  Update (){
		
		if(target_waypoint.missionNr == 1){
		
			// Mission 1 tests waypoint3_reached rather than a completion flag. It sets no texture,
			// so the notice keeps whatever guiTexture.texture already holds.
			if(target_waypoint.waypoint3_reached && helicopter_script.crashedHelicopter == false && show != true){
		
				// Setting the latch before starting the coroutine stops the next frame from
				// launching a second Delay.
				show = true;
		
			StartCoroutine(Delay());
		
		}

	}
	
		if(target_waypoint.missionNr == 2){
		
			if(trigger_landing_vip.splneno && helicopter_script.crashedHelicopter == false && show != true){
		
				show = true;
		
			StartCoroutine(Delay());
		
		}

	}
	
		if(target_waypoint.missionNr == 3){
		
			if(Mission_failed.missionFailed == false && most_vip.splneno && helicopter_script.crashedHelicopter == false && show != true){
		
				show = true;

			StartCoroutine(Delay());
		
		}
			
	}
	
		if(target_waypoint.missionNr == 4){
		
			if(Mission_failed.missionFailed == false && lod_vip.splneno && helicopter_script.crashedHelicopter == false && show != true){
		
				show = true;

			StartCoroutine(Delay());
		
		}
			
	}
	
		if(target_waypoint.missionNr == 5){
		
			if(Mission_failed.missionFailed == false && trigger_landing_vip.splneno && helicopter_script.crashedHelicopter == false && show != true){
		
				show = true;

			StartCoroutine(Delay());
		
		}
			
	}

		// Two-stage mission: trigger_landing_in drives the tex notice and trigger_landing drives
		// the tex_2 notice. Each has its own latch, so both can fire in one frame, and then both
		// Delay runs show tex_2 because it was set last.
		if (target_waypoint.missionNr == 6){

			if (Mission_failed.missionFailed == false && trigger_landing_in.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
			if(Mission_failed.missionFailed == false && trigger_landing.splneno && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}

		if (target_waypoint.missionNr == 7) {

			if (target_waypoint.waypoint2_reached && helicopter_script.crashedHelicopter == false && show != true) {

				show = true;

				StartCoroutine (Delay ());

			}

		}
		
		if (target_waypoint.missionNr == 8) {

			if (Complete_mission_8.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				show = true;

				StartCoroutine (Delay ());

			}
			
		}
		
		if (target_waypoint.missionNr == 9) {

			if (Complete_mission_9.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;

				show = true;

				StartCoroutine (Delay ());

			}
			
		}
		
		if (target_waypoint.missionNr == 10) {

			if (trigger_landing_vip.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
			if(Mission_failed.missionFailed == false && Complete_mission_10.splneno && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}

		if (target_waypoint.missionNr == 11) {

			if (Complete_mission_11.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 12) {

			if (Complete_mission_12.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}

		if (target_waypoint.missionNr == 13) {

			// The first notice fires when either flag is set and the second only when both are.
			// Finishing the halves one at a time therefore gives the tex notice first and the
			// tex_2 notice after the second half.
			if ((Complete_mission_13.splneno1 || Complete_mission_13.splneno2) && helicopter_script.crashedHelicopter == false) if (show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			}

			if (Complete_mission_13.splneno1 && Complete_mission_13.splneno2 && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}

		if (target_waypoint.missionNr == 14) {

			if (Complete_mission_14.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}

		if (target_waypoint.missionNr == 15) {

			if (Mission_failed.missionFailed == false && trigger_landing_in.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
			if(Mission_failed.missionFailed == false && trigger_landing.splneno && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}

		if (target_waypoint.missionNr == 16) {

			if (Complete_mission_16.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 17) {

			if (Mission_failed.missionFailed == false && Boat_trigger_1.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
			// The second stage of missions 17 to 19 reads inTrigger rather than a splneno flag.
			if(Mission_failed.missionFailed == false && Boat_trigger_2.inTrigger && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 18) {

			if (Mission_failed.missionFailed == false && Boat_trigger_1.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
			if(Mission_failed.missionFailed == false && Boat_trigger_2.inTrigger && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 19) {

			if (Mission_failed.missionFailed == false && Boat_trigger_1.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
			if(Mission_failed.missionFailed == false && Boat_trigger_2.inTrigger && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}

		if (target_waypoint.missionNr == 20) {

			if (Mission_failed.missionFailed == false && Complete_mission_20.splneno1 && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
			if(Mission_failed.missionFailed == false && Complete_mission_20.splneno2 && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 21) {

			if (Mission_failed.missionFailed == false && trigger_landing_in_21.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
			if(Mission_failed.missionFailed == false && trigger_landing_21.splneno && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 22) {

			if (Complete_mission_22.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}

		if (target_waypoint.missionNr == 23) {

			// The second stage also needs splneno1, so splneno2 alone shows nothing.
			if (Complete_mission_23.splneno1 && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
			if (Complete_mission_23.splneno1 && Complete_mission_23.splneno2 && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 24) {

			if (Complete_mission_24.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 25) {

			if (Complete_mission_25.splneno1 && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				// The first stage also sets spustit on both Start_move_iMove scripts. This happens
				// only once, because it sits inside the latched block.
				Start_move_iMove.spustit = true;
				Start_move_iMove2.spustit = true;
			
				show = true;
			
				StartCoroutine (Delay ());
			}
			
			if (Complete_mission_25.splneno1 && Complete_mission_25.splneno2 && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 26) {

			if (Complete_mission_26.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 27) {

			if (Complete_mission_27.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}

			// The second notice needs both trigger_landing_vip.splneno and the completion flag,
			// while the first needs only the completion flag.
			if (trigger_landing_vip.splneno && Complete_mission_27.splneno && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;
			
				show2 = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}
		
		if (target_waypoint.missionNr == 28) {

			if (Complete_mission_28.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;
			
				show = true;
			
				StartCoroutine (Delay ());
			
			}
			
		}

		if (target_waypoint.missionNr == 30) {

			if (trigger_landing_in_30.splneno && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;

				show = true;
				
				StartCoroutine (Delay ());
				
			}
			
		}

		if (target_waypoint.missionNr == 31) {

			// The first stage reads shownote rather than a splneno flag.
			if (Mission_failed.missionFailed == false && trigger_landing_in_31.shownote && helicopter_script.crashedHelicopter == false && show != true) {

				guiTexture.texture = tex;

				show = true;
				
				StartCoroutine (Delay ());
				
			}
			
			if(Mission_failed.missionFailed == false && Complete_mission_31.splneno && helicopter_script.crashedHelicopter == false && show2 != true) {

				guiTexture.texture = tex_2;

				show2 = true;
				
				StartCoroutine (Delay ());
				
			}
			
		}

	}

	/// <summary>
	/// Timeline of one notice: a 2 s wait, then the sound and the texture appear, then Fade runs
	/// for about 8 s with duration 2, then one frame passes, then a 7 s hold at near-zero alpha.
	/// Last, the texture is hidden and the mission_complete preference is written as 0. Yielding
	/// the started Fade makes Delay wait until the fade loop ends.
	/// </summary>
	public virtual IEnumerator Delay() {
		
		yield
		
		return new  WaitForSeconds (2);
		
		GetComponent<AudioSource>().Play();
		
		// The texture appears at whatever alpha the last Fade left, and Fade's first step then
		// writes startLevel.
		guiTexture.enabled = true;
		
		yield
		
		return StartCoroutine (Fade (1, 0, 2));
		
		yield
		
		return null;
		
		yield
		
		return new  WaitForSeconds (7);
		
		guiTexture.enabled = false;
		
		// Written each time a Delay finishes, so a two-stage mission writes it twice.
		PlayerPrefs.SetInt ("mission_complete", 0);
		
		yield
		
		return null;
		
	}
	
	/// <summary>
	/// Advances t from 0 toward 1 by Time.deltaTime * speed each frame and sets the alpha to
	/// Lerp(startLevel, endLevel, t). The 0.25 factor makes the fade last four times duration. With
	/// duration 2, speed is 0.125 per second, so t reaches 1 after about 8 s. Alpha is written
	/// before t advances, so the last value written lies just short of endLevel.
	/// </summary>
	public virtual IEnumerator Fade ( float startLevel ,   float endLevel ,   float duration  ){
		
		float speed = 0.25f / duration;
		
		float t = 0.0f;
		
		while ( t  <  1.0f )
		{
			
			float tex_alpha = Mathf.Lerp ( startLevel ,   endLevel ,   t  );
			
			// Color is a struct, so the copy must be changed and assigned back for the new alpha
			// to take effect.
			Color color = guiTexture.color ;
			
			color.a = tex_alpha ;
			
			guiTexture.color = color;
			
			yield
			
			return null;
			
			t  +=  Time.deltaTime * speed;
			
		}
		
	}
}
