using UnityEngine;

[System.Serializable]
public class missions_btn : MonoBehaviour {

	public Texture2D simulation;
	public Texture2D simulation_tapped;
	
	static public bool flySimulation;
	
	static public bool ready;
	
	static public bool inMissions;
	
	void Start () {
		float width;
		float height;
		
		width = guiTexture.pixelInset.width;
		height = guiTexture.pixelInset.height;

		if(Screen.width > 2000)
		{
			width = width * 2;
			
			//Transforms the rect by setting the guitextures inset values.
			Rect location = guiTexture.pixelInset;
			location.width = width;
			guiTexture.pixelInset  = location;
			
			height = height * 2;
			
			//Transforms the rect by setting the guitextures inset values.
			Rect locationH = guiTexture.pixelInset;
			locationH.height = height;
			guiTexture.pixelInset  = locationH;
		}
		if(Screen.width == 1136)
		{
			width = width * 0.95f;
			
			//Transforms the rect by setting the guitextures inset values.
			Rect location = guiTexture.pixelInset;
			location.width = width;
			guiTexture.pixelInset  = location;
			
			height = height * 0.95f;
			
			//Transforms the rect by setting the guitextures inset values.
			Rect locationH = guiTexture.pixelInset;
			locationH.height = height;
			guiTexture.pixelInset  = locationH;
			
			float positionY = 0.37f;
			Vector3 locationfff = transform.position;
			locationfff.y = positionY;
    		transform.position = locationfff;
		}
		if(Screen.width == 960)
		{
			width = width * 0.95f;
			
			//Transforms the rect by setting the guitextures inset values.
			Rect locationW = guiTexture.pixelInset;
			locationW.width = width;
			guiTexture.pixelInset  = locationW;
			
			height = height * 0.95f;
			
			//Transforms the rect by setting the guitextures inset values.
			Rect locationH1 = guiTexture.pixelInset;
			locationH1.height = height;
			guiTexture.pixelInset  = locationH1;
			
			float position = 0.37f;
			Vector3 locationff = transform.position;
			locationff.y = position;
    		transform.position = locationff;
		}
		
	}
	void Awake() {
		guiTexture.enabled = true;	
		guiTexture.texture = simulation;
		flySimulation = false;
		
		UnibillDemo.game_started = false;
		AudioListener.pause = false;
		AudioListener.volume = 1;
		
		inMissions = false;
	}

	void Update () {
		guiTexture.enabled = true;	
		guiTexture.texture = simulation;
		if(Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)){
		if(!Resolution_script.lowRes)
		{	
		audio.Play();
		guiTexture.texture = simulation_tapped;
		inMissions = true;
		Application.LoadLevel("missions");
		UnibillDemo.game_started = true;
		}
		else
		{
		audio.Play();
		guiTexture.texture = simulation_tapped;
		inMissions = true;
		Application.LoadLevel("missions_LO");
		UnibillDemo.game_started = true;		
		}
		}


	}
}
