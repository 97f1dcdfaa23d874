/*
 * Turns horizontal mouse or touch drags inside mouseRect into a page index among the mission
 * pages, and saves the chosen mission every frame. Start runs Setup after a short delay; Setup
 * restores the start page from PlayerPrefs and fills in the edge rects and the matrix. Update maps
 * the pointer through the matrix and moves the fractional smoothValue with the drag. On release it
 * picks a new static currentValue from where the drag was heading, and otherwise it eases
 * smoothValue toward currentValue. OnGUI uses the same matrix and rect for its debug overlay, and
 * draws required_tex while mission_unactive_btn is active.
 */
using UnityEngine;
using System.Collections;

public class SwipeControl_mission : MonoBehaviour {
	
	public 		bool		controlEnabled					= true;			// Is the controls script enabled or not
	public 		bool		skipAutoSetup					= false;		// Don't run default setup in Start() function
	public 		bool		allowInput						= true;			// Is the script accepting input or not
	
	public 		bool		clickEdgeToSwitch				= false;		// Can the user also swipe by clicking on left or right edge of MouseRect
	
	public		float		partWidth						= 1.0f;			// How large is a view part of the MouseRect in pixels?
	private		float		partFactor						= 1.0f;			// The reprocial value for faster calculation
	
	public 		int			startValue						= 0;			// Which page to start at (first page is 0)
	/// <summary>
	/// Static, so every instance shares it and it keeps its value across scene loads; Setup
	/// overwrites it with startValue.
	/// </summary>
	public		static	 	int			currentValue					= 0;			// Which page we are currently at
	public 		int			maxValue						= 3;			// Maximum value allowed (number of elements-1)
	
	public		Rect		mouseRect						= new Rect(0,0,0,0);				// The rectangle of the view within which the user can swipe around NOTE: Use the top left corner of the view as origin. 
	public		Rect		leftEdgeRectForClickSwitch		= new Rect(0,0,0,0); // The rectangle of the left edge of the view where user can click to switch (if clickEdgeToSwitch=true)
	public		Rect		rightEdgeRectForClickSwitch		= new Rect(0,0,0,0); // The rectangle of the right edge of the view where user can click to switch (if clickEdgeToSwitch=true)
	/// <summary>
	/// Update applies the inverse of this matrix to the flipped mouse point, and OnGUI sets it as
	/// GUI.matrix in debug mode, so input and drawing use one space.
	/// </summary>
	public		Matrix4x4	matrix							= Matrix4x4.identity;
	                
	
	// Touch storage
	private		bool		touched							= false;		// Is a touch interacting with the view controlled by this script?
	private		int[]		fingerStartArea					= new int[20];		// Array to store touch locations (0=ignore, 1=NOTE:The end of the array is the most recent)
	private		int			mouseStartArea					= 0;			// Is the mouse currently in the start area or not
	private		int			pressValue						= 0;			// The page when the button went down
	
	// Smooth between numbers
	public		float		smoothValue						= 0;			// The value between currentValue and targetValue that will be shown which is used for smoothing
	private		float		smoothStartPos					= 0;			// The position that the mouse/finger started at
	private		float		smoothDragOffset				= 0.2f;			// How far in the right direction the user must drag to switch view - Between 0 and 1 where 1 means dragging all the way to the edge of the view 
	
	private		float		lastSmoothValue					= 0;			// Last frame smoothValue		
	private		float[]		prevSmoothValue					= new float[20];// Array to store smoothValues (0=ignore, 1=NOTE:The end of the array is the most recent)
	private		float		realtimeStamp					= 0;			// Remember current time            
	/// <summary>
	/// Velocity state for Mathf.SmoothDamp; a release sets it from the drag's last motion, so the
	/// view keeps gliding in the flick direction before settling.
	/// </summary>
	private		float		xVelocity						= 0;
	/// <summary>
	/// Upper bound on how fast smoothValue may move while easing, in pages per second.
	/// </summary>
	public		float		maxSpeed						= 20.0f;
	
	/// <summary>
	/// Drag start point in view space, compared with tPos on release to tell a click from a drag.
	/// </summary>
	private 	Vector2		mStartPos;	
	private 	Vector3		pos;	
	/// <summary>
	/// Pointer position after the inverse matrix, in the same space as mouseRect.
	/// </summary>
	private 	Vector2		tPos;
	/// <summary>
	/// Its active flag alone decides whether OnGUI draws required_tex.
	/// </summary>
	public  	GameObject  mission_unactive_btn;
	public  	Texture2D   required_tex;
	/// <summary>
	/// When true, OnGUI labels the first touch with pos and tPos and outlines mouseRect.
	/// </summary>
	public 		bool 		debug;
	
	
	//The Start function waits a short while before running the automatic setup.
	public IEnumerator Start(){
		if (clickEdgeToSwitch==true && allowInput==false) { // If you want to click edges but not allow input
			Debug.LogWarning("You have enabled clickEdgeToSwitch, but it will not work because allowInput is disabled!",this); // Warn the user about that
		}
		
		yield return new WaitForSeconds(0.2f);  // Wait a little to make sure everything is ready
		
		// With skipAutoSetup set, other code must call Setup, otherwise partFactor stays 1 and
		// startValue is never applied.
		if (skipAutoSetup==false) { // If we want to use the (mostly buggy) auto setup then
			Setup(); // Do the automatical setup
		}
		
	}
	
	
	
	//#########################################
	//#########################################
	// Functions to sat up the script
	
	// User should run this function (or set the variables manually) when the App starts
	public void Setup () {
		
		// partWidth must be nonzero; at 200, one page of scrolling takes about 133 pixels of drag,
		// because Update also multiplies by 1.5.
		partFactor = 1.0f/partWidth; // Saves a division operation in Update()
		
		// Copied before currentValue is replaced below, so the view eases from the page held in
		// the static to startValue.
		smoothValue = currentValue; // Smoothed value is the same as current for now. Smoothed will approach currentvalue over time.
		// Saved strings "0", "1" and "2" select pages 11, 14 and 22; any other saved value, or
		// none, keeps the inspector startValue.
		if(PlayerPrefs.GetString("mission")=="0")
				startValue=11;
		else if(PlayerPrefs.GetString("mission")=="1")
				startValue=14;
		else if(PlayerPrefs.GetString("mission")=="2")
				startValue=22;
		currentValue = startValue;      // We want the view to start at startValue
		
		// SetMouseRect only stores the rect, so this branch assigns mouseRect to itself.
		if (mouseRect!=new Rect(0,0,0,0)) { // If the user wants to use the mouserect and has initialized it, then
			SetMouseRect(mouseRect); // Also automatically set the mouserect function
		}
		
		// Only the left rect is tested, so a set left rect with an unset right rect leaves the
		// right one unchanged.
		if (leftEdgeRectForClickSwitch==new Rect(0,0,0,0)) { // If the edge rects are not set already
			CalculateEdgeRectsFromMouseRect(); // Calculate the edgeRects from inputted mouse rect
		}
		
		// The field starts as identity, so this runs only if the inspector zeroed the matrix; the
		// inverse of the identity is the identity itself.
		if (matrix==Matrix4x4.zero) { // If the user did not manually set the matrix then
			matrix = (Matrix4x4.identity.inverse); // Construct a new matrix to convert the mouse into the "pagerect"
		}
		
	}
	
	// Function to automatically set the MouseRect
	public void SetMouseRect (Rect myRect) {
		mouseRect = myRect; // Update the value
	}
	
	// Function will use the MouseRect to automatically determine a good value for the edge rects
	public void CalculateEdgeRectsFromMouseRect () {
		CalculateEdgeRectsFromMouseRect(mouseRect);
	}
	
	// Function will determine good values for the edge rects based on a specified mouse rect
	public void CalculateEdgeRectsFromMouseRect (Rect myRect) {
		// With mouseRect (0,0,400,300) this gives a left rect of (0,0,200,300) and a right rect of
		// (200,0,200,300).
		leftEdgeRectForClickSwitch.x = myRect.x; // The left rect is a switch button 
		leftEdgeRectForClickSwitch.y = myRect.y;
		leftEdgeRectForClickSwitch.width = myRect.width*0.50f; // Make the widths of these two rects divide the original rect in half
		leftEdgeRectForClickSwitch.height = myRect.height;
		rightEdgeRectForClickSwitch.x = (myRect.x+myRect.width*0.50f);
		rightEdgeRectForClickSwitch.y = myRect.y;
		rightEdgeRectForClickSwitch.width = myRect.width*0.50f;
		rightEdgeRectForClickSwitch.height = myRect.height;
	}
	
	// Manuall form: You can manually set the "switch rects"
	public void SetEdgeRects (Rect leftRect, Rect rightRect) {
		leftEdgeRectForClickSwitch = leftRect;
		rightEdgeRectForClickSwitch = rightRect;
	}
	
	// Function to calculate the average value of an array (arr) - Used for pseudo smoothing
	public float GetAvgValue (float[] arr) {
		// Plain mean; Update compares it with smoothValue to estimate drag speed. An empty array
		// gives 0/0, which is NaN.
		float avg = 0;
		for (int i=0; i<arr.Length; i++) {
			avg += arr[i];
		}
		avg = avg/arr.Length;
		return avg;
	}
	
	// Fills an array with a value (used to fill with most recent);
	public void FillArrayWithValue (float[] arr, float val) {
		// Called when a drag starts, so the first average equals the starting smoothValue and a
		// release with no motion adds no speed.
		for (int i=0; i<arr.Length; i++) {
			arr[i] = val;
		}
	}
	
	
	
	
	
	//#########################################
	// On to the update function
	
	public void Update () {
		
		// If controls are enabled and viewing is enabled or allowInput
		if (controlEnabled==true &&
			OtherSims.otherSims==false&&(simulation_btn.flySimulation==false)&&ControlsInfo.flyTutorial==false) {
						
			// By default do not assume touched
			touched = false;
			
			// As long as we allow input from the mouse
			if (allowInput==true) {
				
				// Check if a button is pressed or is currently down at least - Buttons: 0=Left button/tap, 1=Right button/tap, 2=Middle button/tap(two fingers) 
				if (Input.GetMouseButton(0)==true || Input.GetMouseButtonUp(0)==true) {
					
					// First get a Vector3 equivalent to the position of the mouse with vertically inverted y-coord
					pos = new Vector3(Input.mousePosition.x,Screen.height-Input.mousePosition.y,0);
					// And then move around on X and Y coordinates using the matrix to get the real point that corresponds to the mouse position
					tPos = matrix.inverse.MultiplyPoint3x4(pos);
					
					// Check if we are pressing down for the first time
					if (Input.GetMouseButtonDown(0)==true) {
						pressValue = currentValue;
						// If yes, then check if they started within mouseRect
						if (mouseRect.Contains(tPos)==true) { // NOTE: We use the new tPos position instead of the raw mouse position because the matrix might manipulate the area of the gui
							// mouseStartArea stays 1 until release, so a drag that leaves
							// mouseRect keeps scrolling, while a press outside it never starts
							// one.
							mouseStartArea=1; // Remember if it did
						}
						
					}				
				
					// Moving on to handle the dragging:
				
					// Check if we want to process touches
					if (mouseStartArea==1) {
					
						// Assume touched so that paging does not occur as long as we hold the button down
						touched = true;
					
						// As long as mouse is down, perform dragging
						if (Input.GetMouseButtonDown(0)==true) {
							mStartPos = tPos; // NOTE: Notice that the tPos instead of mousePosition and that start and end pos. are stored as Vector2s.
							// When we start a drag, update the position it started
							smoothStartPos = smoothValue + ( tPos.x * partFactor *1.5f ); // Figure out viewIndex that corresponds to drag point, multiply with 1.5 to make dragging view faster
							FillArrayWithValue(prevSmoothValue,smoothValue); // Fill array with same value because mouse did not move yet
						}
						// Continue with the regular drag behavior that follows the mouse
						smoothValue = smoothStartPos - ( tPos.x * partFactor *1.5f ); // Dragging will be activated based on how far mouse has been moved
						// Example with partWidth 200: smoothValue 2 and a press at x=100 give
						// smoothStartPos 2.75; moving to x=20 gives 2.75-0.15=2.6, so dragging
						// left raises the page. The clamp lets the view run 0.12 of a page past
						// either end and no further.
						if (smoothValue<-0.12f) {
							 smoothValue = -0.12f;
						// Make sure never to scroll out of the bounds
						}else if (smoothValue>maxValue+0.12f) {
							smoothValue = maxValue+0.12f;
						}
					
					
						// Check if we are releasing or have released the button
						if (Input.GetMouseButtonUp(0)==true) {
							// As soon as the button is released, execute a view swich if it was a drag
							if ((tPos-mStartPos).sqrMagnitude >= 25) {  // If touch has moved 5 pixels then it is a drag
								// When we release the button or window, and it was not a click, then
								
								// If the new drag would make it more than dragValueOffset away from the original value then we should allow it
								if ((currentValue - (smoothValue+(smoothValue-GetAvgValue(prevSmoothValue)))) > smoothDragOffset || (currentValue - (smoothValue+(smoothValue-GetAvgValue(prevSmoothValue)))) < -smoothDragOffset) {
									// The target is smoothValue plus its gap from the recent
									// average, a one-step projection of the drag. With
									// currentValue 3, smoothValue 3.3 and an average of 3.0, the
									// projection is 3.6. That is 0.6 from 3, which passes the 0.2
									// test, and it rounds to page 4. A projection within 0.2 of
									// currentValue keeps the page, and the easing pulls the view
									// back.
									currentValue = (int)Mathf.Round((smoothValue+(smoothValue-GetAvgValue(prevSmoothValue)))); // Set current value based on smoothed value and maybe a little preceived velocity/speed
									xVelocity = smoothValue - GetAvgValue(prevSmoothValue);
									// Bounds checking the current value 
									if (currentValue>maxValue) {
										// The projection can pass the ends, e.g. maxValue+0.12
										// plus some speed can round above maxValue, so the page is
										// clamped to 0..maxValue.
										currentValue = maxValue;
									} else if (currentValue<0) {
										currentValue = 0;
									}
								}
							}
							// Afterwards reset the touches naturally
							mouseStartArea=0;
						}
						
						// Remember smoothValue for the last 20 frames
						for (int i=prevSmoothValue.Length-1; i>0; i--) { // All the "old" values are moved one slot down
							prevSmoothValue[i]=prevSmoothValue[i-1];
						}
						// Index 0 receives this frame's smoothValue, which the next average and
						// the release projection read.
						prevSmoothValue[0]=smoothValue; // The most recent value is added
						
					}
					
					
					// If we afterwards still want to play the "switch sound", then
					if (mouseRect.Contains(tPos)==true) { // If mert doesn't play when page-swiping, then add "&& mouseStartArea==1"
						// Plays only while the pointer is inside mouseRect and currentValue
						// differs from the page at the press, i.e. on the release that switched
						// the page, and never on page 2; audio is the AudioSource on this GameObject.
						if (currentValue!=pressValue) {
							// Play a sound whenever the user switches page
							if(currentValue!=2)
							     audio.Play(); // Play the pageswitch sound
						}
					}
					
				}
			}
			
			// Handle smoothing the value if we are not manipulating it 
			if (touched==false) {
				// The time step comes from real time rather than Time.deltaTime, so easing runs at
				// full speed even when Time.timeScale changes; 0.3 is the smooth time in seconds.
				smoothValue = Mathf.SmoothDamp(smoothValue, currentValue, ref xVelocity, 0.3f, maxSpeed, Time.realtimeSinceStartup - realtimeStamp); // Smoothly approach target value
			}
			
			// Remeber current time
			realtimeStamp = Time.realtimeSinceStartup;
			
		}

		// These writes run every frame, outside the input gate, so the saved choice always follows
		// currentValue. Pages 0, 1 and 2 store the same values as pages 11, 14 and 22. Pages 3 to
		// 31 store their own index as text, and the mission number is that index written after a
		// 1, e.g. page 7 gives 17 and page 25 gives 125. A page above 31 writes nothing and keeps
		// the previous values.
		if (currentValue == 0) {
			PlayerPrefs.SetString("mission", "11");
			Mission1.mission = 111;
		}
		if (currentValue == 1) {
			PlayerPrefs.SetString("mission", "14");
			Mission1.mission = 114;
		}
		if (currentValue == 2) {
			PlayerPrefs.SetString("mission", "22");
			Mission1.mission = 122;
		}
		if (currentValue == 3) {
			PlayerPrefs.SetString("mission", "3");
			Mission1.mission = 13;
		}
		if (currentValue == 4) {
			PlayerPrefs.SetString("mission", "4");
			Mission1.mission = 14;
		}
		if (currentValue == 5) {
			PlayerPrefs.SetString("mission", "5");
			Mission1.mission = 15;
		}
		if (currentValue == 6) {
			PlayerPrefs.SetString("mission", "6");
			Mission1.mission = 16;
		}
		if (currentValue == 7) {
			PlayerPrefs.SetString("mission", "7");
			Mission1.mission = 17;
		}
		if (currentValue == 8) {
			PlayerPrefs.SetString("mission", "8");
			Mission1.mission = 18;
		}
		if (currentValue == 9) {
			PlayerPrefs.SetString("mission", "9");
			Mission1.mission = 19;
		}
		if (currentValue == 10) {
			PlayerPrefs.SetString("mission", "10");
			Mission1.mission = 110;
		}
		if (currentValue == 11) {
			PlayerPrefs.SetString("mission", "11");
			Mission1.mission = 111;
		}
		if (currentValue == 12) {
			PlayerPrefs.SetString("mission", "12");
			Mission1.mission = 112;
		}
		if (currentValue == 13) {
			PlayerPrefs.SetString("mission", "13");
			Mission1.mission = 113;
		}
		if (currentValue == 14) {
			PlayerPrefs.SetString("mission", "14");
			Mission1.mission = 114;
		}
		if (currentValue == 15) {
			PlayerPrefs.SetString("mission", "15");
			Mission1.mission = 115;
		}
		if (currentValue == 16) {
			PlayerPrefs.SetString("mission", "16");
			Mission1.mission = 116;
		}
		if (currentValue == 17) {
			PlayerPrefs.SetString("mission", "17");
			Mission1.mission = 117;
		}
		if (currentValue == 18) {
			PlayerPrefs.SetString("mission", "18");
			Mission1.mission = 118;
		}
		if (currentValue == 19) {
			PlayerPrefs.SetString("mission", "19");
			Mission1.mission = 119;
		}
		if (currentValue == 20) {
			PlayerPrefs.SetString("mission", "20");
			Mission1.mission = 120;
		}
		if (currentValue == 21) {
			PlayerPrefs.SetString("mission", "21");
			Mission1.mission = 121;
		}
		if (currentValue == 22) {
			PlayerPrefs.SetString("mission", "22");
			Mission1.mission = 122;
		}
		if (currentValue == 23) {
			PlayerPrefs.SetString("mission", "23");
			Mission1.mission = 123;
		}
		if (currentValue == 24) {
			PlayerPrefs.SetString("mission", "24");
			Mission1.mission = 124;
		}
		if (currentValue == 25) {
			PlayerPrefs.SetString("mission", "25");
			Mission1.mission = 125;
		}
		if (currentValue == 26) {
			PlayerPrefs.SetString("mission", "26");
			Mission1.mission = 126;
		}
		if (currentValue == 27) {
			PlayerPrefs.SetString("mission", "27");
			Mission1.mission = 127;
		}
		if (currentValue == 28) {
			PlayerPrefs.SetString("mission", "28");
			Mission1.mission = 128;
		}
		if (currentValue == 29) {
			PlayerPrefs.SetString("mission", "29");
			Mission1.mission = 129;
		}
		if (currentValue == 30) {
			PlayerPrefs.SetString("mission", "30");
			Mission1.mission = 130;
		}
		if (currentValue == 31) {
			PlayerPrefs.SetString("mission", "31");
			Mission1.mission = 131;
		}


	}
	
	/// <summary>
	/// Draws only while the same three static flags that gate Update read false; GUI.depth 0 sets
	/// its order against other OnGUI scripts.
	/// </summary>
	public void OnGUI () {
		GUI.depth = 0;
		if(OtherSims.otherSims==false&&(simulation_btn.flySimulation==false)&&ControlsInfo.flyTutorial==false){
			if (debug==true) {
				
				// Debug on device
				if (Input.touchCount>0) { // Four a finger write this info
					GUI.Label(new Rect(Input.GetTouch(0).position.x+15,Screen.height-Input.GetTouch(0).position.y-60,200,100),"pos : " + pos + "\ntPos: "+tPos);
				}
				// The matrix stays set for the rest of this call, so in debug mode the notice
				// below is drawn through it too.
				GUI.matrix = matrix;
				GUI.Box(mouseRect,GUIContent.none);
				
			}
			if(mission_unactive_btn.active){
				// Screens under 1900 pixels wide draw the texture at half size. A 512x256 texture
				// becomes 256x128, placed at width/2.5 and height/1.7, e.g. (454.4, 376.5) on
				// 1136x640.
				if (Screen.width < 1900){
					GUI.DrawTexture(new Rect(Screen.width/2.5f, Screen.height/1.7f, required_tex.width/2, required_tex.height/2),required_tex);
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2.5f, Screen.height/1.7f, required_tex.width, required_tex.height),required_tex);
				}
			}
		}
	}
}
