/*
 * Fires decoy flares from a GUITexture button. Start sizes the button for the screen width and
 * refills the static stock to 60, and Awake finds the spawn point. Update spawns one left and one
 * right flare prefab for each new touch on the button, while the chopper has not crashed and stock
 * remains.
 */
using UnityEngine;

[System.Serializable]
public class Flare_script : MonoBehaviour
{
	
	public GameObject flare_prefab_right;
	public GameObject flare_prefab_left;
	public GameObject spawnPoint;
	[System.NonSerialized]
	public static bool flare_launch;
	[System.NonSerialized]
	public static int flare_number = 60;
	
	// Use this for initialization
	public virtual void Start () 
	{
		
		// Sizes are fixed per width, not scaled: 93x64 by default, doubled above 2000 pixels,
		// 185.9x126.75 at 1920, 128.7x87.75 at 1334, and 110x75 at 1136 and 960. The middle
		// branches match only those exact widths.
		if (Screen.width > 2000) {

			float width = 93 * 2;
			Rect _TempWidth = guiTexture.pixelInset;
			_TempWidth.width = width;
			guiTexture.pixelInset = _TempWidth;
			
			float height = 64 * 2;
			Rect _TempHeight = guiTexture.pixelInset;
			_TempHeight.height = height;
			guiTexture.pixelInset = _TempHeight;
			
		}
		
		
		else if (Screen.width == 1920)
		{
			
			float width = 185.9f;
			Rect _TempWidth = guiTexture.pixelInset;
			_TempWidth.width = width;
			guiTexture.pixelInset = _TempWidth;
			
			float height = 126.75f;
			Rect _TempHeight = guiTexture.pixelInset;
			_TempHeight.height = height;
			guiTexture.pixelInset = _TempHeight;
			
			
		}
		
		
		else if (Screen.width == 1334)
		{
			
			float width = 128.7f;
			Rect _TempWidth = guiTexture.pixelInset;
			_TempWidth.width = width;
			guiTexture.pixelInset = _TempWidth;
			
			float height = 87.75f;
			Rect _TempHeight = guiTexture.pixelInset;
			_TempHeight.height = height;
			guiTexture.pixelInset = _TempHeight;
			
			
		}
		
		else if (Screen.width == 1136)
		{

			float width = 110;
			Rect _TempWidth = guiTexture.pixelInset;
			_TempWidth.width = width;
			guiTexture.pixelInset = _TempWidth;
			
			float height = 75;
			Rect _TempHeight = guiTexture.pixelInset;
			_TempHeight.height = height;
			guiTexture.pixelInset = _TempHeight;


		}
		
		
		else if (Screen.width == 960)
		{  
			float width = 110;
			Rect _TempWidth = guiTexture.pixelInset;
			_TempWidth.width = width;
			guiTexture.pixelInset = _TempWidth;
			
			float height = 75;
			Rect _TempHeight = guiTexture.pixelInset;
			_TempHeight.height = height;
			guiTexture.pixelInset = _TempHeight;

				// At 960 the button is also moved to y 0, which puts it at the bottom edge, since
				// a GUITexture is placed in viewport coordinates.
				float posXY = 0;
				Vector3 _TempPosition = transform.position;
				_TempPosition.y = posXY;
				transform.position = _TempPosition;
		}
		
		else
		{
			float width = 93;
			Rect _TempWidth = guiTexture.pixelInset;
			_TempWidth.width = width;
			guiTexture.pixelInset = _TempWidth;
			
			float height = 64;
			Rect _TempHeight = guiTexture.pixelInset;
			_TempHeight.height = height;
			guiTexture.pixelInset = _TempHeight;
		} 
		// flare_number is static, so it carries over between instances and scene loads, and it is
		// refilled here each time the script starts.
		flare_number=60;
	}
	
	public virtual void Awake ()
	{
		// Falls back to an object named Collider when rotor_down is missing; Update needs one of
		// the two to exist.
		spawnPoint = GameObject.Find("rotor_down");
		if(spawnPoint == null)
			spawnPoint = GameObject.Find("Collider");
	}

// Update is called once per frame
	public virtual void Update () 
	{
		if(helicopter_script.crashedHelicopter == false)
		{
			Touch[] myTouches= Input.touches;
			// Each touch that begins on the button this frame fires its own pair, so two fingers
			// landing together use four flares.
			for(int  i = 0, iMax = myTouches.Length; i < iMax; i++)
				if (myTouches[i].phase == TouchPhase.Began && guiTexture.HitTest(myTouches[i].position) && flare_number > 0){
					flare_launch = true;
					if(flare_launch){
						
						Instantiate(flare_prefab_right, spawnPoint.transform.position, spawnPoint.transform.rotation);
						Instantiate(flare_prefab_left, spawnPoint.transform.position, spawnPoint.transform.rotation);
						// Stock drops by two per pair, so the 60 starting flares give 30 pairs,
						// and the count stays even and reaches exactly 0.
						flare_number -= 2;
						flare_launch = false;
					}
				}
		}
	}
}
