/*
 * This start-game button works in three steps: Awake resets the shared flags that mark a game as
 * started, Start enlarges the button's pixel inset for a few screen widths, and Update watches for
 * a press. A press sets flySimulation and UnibillDemo.game_started and writes Mission1.mission.
 * Outside the missions scenes that number is always 1; inside them it is chosen from the swipe
 * selector's current index.
 */
using UnityEngine;

public class simulation_btn : MonoBehaviour {
	public Texture2D simulation;
	public Texture2D simulation_tapped;

    public static bool flySimulation;
	public static bool ready;
	public bool missions;


	// Use this for initialization
	
	void Start (){
		// The unscaled size is captured first so both scaled dimensions come from the original
		// inset.
		float width = guiTexture.pixelInset.width;
		float height = guiTexture.pixelInset.height;
		Rect inset;
		
		// Width 2048 doubles the inset, so 100 by 50 becomes 200 by 100; width 2732 scales by 2.7,
		// giving 270 by 135.
		if(Screen.width == 2048) {
			// Rect is a struct, so the inset is copied, changed and assigned back; editing
			// guiTexture.pixelInset.width directly would not compile.
			inset = guiTexture.pixelInset;
			inset.width = width * 2;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = height * 2;
			guiTexture.pixelInset = inset;
		} else if(Screen.width == 2732) {
			inset = guiTexture.pixelInset;
			inset.width = width * 2.7f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = height * 2.7f;
			guiTexture.pixelInset = inset;
			
		}
		
		// Width 1136 scales by 1.14; any width not matched here keeps the designed size.
		if(Screen.width == 1136) {
			inset = guiTexture.pixelInset;
			inset.width = width * 1.14f;
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.height = height * 1.14f;
			guiTexture.pixelInset = inset;
			
		}
		
	}
	
	void  Awake (){
	
		guiTexture.enabled = true;
		guiTexture.texture = simulation;
		
		// These static flags are cleared on every load, since static fields keep their values
		// across scene loads.
		flySimulation = false;

		UnibillDemo.game_started = false;
		// Audio is unpaused and set to full volume, whatever state earlier code left it in.
		AudioListener.pause=false;
		AudioListener.volume=1.0f;
		Mission1.mission = 1;

		// Only the missions and missions_LO scenes use the swipe selector; every other scene
		// starts mission 1 on a press.
		if(Application.loadedLevelName == "missions" || Application.loadedLevelName == "missions_LO") {
						missions = true;
				} else {
						missions = false;
				}
		
	}
	
	void Update () {
		// blacksmith is always true, so the test below reduces to whether this is a missions
		// scene.
		bool blacksmith = true;

		
		// The texture is reasserted every frame, so the button keeps showing the simulation
		// texture even if something else changes it.
		guiTexture.enabled = true;
		guiTexture.texture = simulation;
		
		// GetMouseButtonDown is true only on the frame of the press, so one tap starts at most one
		// mission; HitTest limits it to presses inside the texture's screen rectangle.
		if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
		{
			if(missions == blacksmith) {
				
				// currentValue maps to a mission number: 0 gives 111, 1 gives 114 and 2 gives 122.
				// Values 3 to 9 give 10 plus the value, so 3 gives 13. 10 gives 110, and 11 to 31
				// give 100 plus the value, so 25 gives 125.
				if(SwipeControl_mission.currentValue == 0) {
					audio.Play();

					// Each branch plays the click, then sets flySimulation, the mission number and
					// game_started in the same order.
					flySimulation = true;
					Mission1.mission = 111;
					UnibillDemo.game_started = true;
				} else if (SwipeControl_mission.currentValue == 1) {
						audio.Play();
			
			
						flySimulation = true;
						Mission1.mission = 114;
						UnibillDemo.game_started = true;
				} else if (SwipeControl_mission.currentValue == 2) {
						audio.Play();
			
						flySimulation = true;
						Mission1.mission = 122;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 3) {
						audio.Play();
			
			
						flySimulation = true;
						Mission1.mission = 13;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 4) {
						audio.Play();
			
			
						flySimulation = true;
						Mission1.mission = 14;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 5) {
						audio.Play();
			
						flySimulation = true;
						Mission1.mission = 15;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 6) {
						audio.Play();
			
						flySimulation = true;
						Mission1.mission = 16;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 7) {
						audio.Play();
						flySimulation = true;
						Mission1.mission = 17;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 8) {
						audio.Play();
			
			
						flySimulation = true;
						Mission1.mission = 18; 
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 9) {
						audio.Play();
			
			
						flySimulation = true;
						Mission1.mission = 19;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 10) {
						audio.Play();
			
						flySimulation = true;
						Mission1.mission = 110;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 11) {
						audio.Play();

						flySimulation = true;
						// Index 11 gives the same number as index 0, so both positions launch
						// mission 111.
						Mission1.mission = 111;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 12) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 112;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 13) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 113;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 14) {
						audio.Play();

						flySimulation = true;
						// Index 14 gives the same number as index 1.
						Mission1.mission = 114;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 15) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 115;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 16) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 116;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 17) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 117;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 18) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 118;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 19) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 119;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 20) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 120;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 21) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 121;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 22) {
						audio.Play();

						flySimulation = true;
						// Index 22 gives the same number as index 2.
						Mission1.mission = 122;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 23) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 123;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 24) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 124;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 25) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 125;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 26) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 126;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 27) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 127;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 28) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 128;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 29) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 129;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 30) {
						audio.Play();

						flySimulation = true;
						Mission1.mission = 130;
						UnibillDemo.game_started = true;
				} else if(SwipeControl_mission.currentValue == 31) {
						audio.Play();

						flySimulation = true;
						// Index 31 is the last one handled; any value outside 0 to 31 matches no
						// branch, so the press plays no sound and sets no flag.
						Mission1.mission = 131;
						UnibillDemo.game_started = true;
				}
				
			} else {
				
				// Outside the missions scenes any press starts mission 1, whatever the swipe
				// selector shows.
				audio.Play();


				flySimulation = true;
				
				
				Mission1.mission = 1;
				UnibillDemo.game_started = true;
				
				
			}
		}

	}
}
