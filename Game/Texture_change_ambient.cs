/*
 * Sets the scene's ambient light and skybox tint each frame. After a crash or outside the cockpit
 * it uses a fixed dark-grey ambient with a grey tint; in the cockpit it uses a green tint and
 * eases the ambient light toward green.
 */
using UnityEngine;

[System.Serializable]
public class Texture_change_ambient : MonoBehaviour {
	
	bool stealthhawk_night;
	
	/// <summary>
	/// A static rate shared by all instances; with changeTime 1 and a 0.02 s frame, Lerp moves the
	/// ambient 2% of the remaining way to green each frame.
	/// </summary>
	public static float changeTime = 1f;
	
	public virtual void Awake () {
		
		Flir_script.stmivani = false;
		
		RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Color.white, changeTime * Time.deltaTime);
		// Leaves the ambient light at dark grey before the first frame.
		RenderSettings.ambientLight = new Color(0.13f, 0.13f, 0.13f, 1);
		
		Flir_script.stmivani = true;
	}
	
	public virtual void Start () {
		if (Application.loadedLevelName == "mission27" || Application.loadedLevelName == "LO_mission27" || Application.loadedLevelName == "mission28" || Application.loadedLevelName == "LO_mission28"){
			stealthhawk_night = true;
		}
		else {
			stealthhawk_night = false;
		}
	}
	
	
	
	public virtual void Update () {
		
		if (helicopter_script.crashedHelicopter){
			RenderSettings.ambientLight = new Color(0.13f, 0.13f, 0.13f, 1);
			RenderSettings.skybox.SetColor("_Tint", new Color(0.5f, 0.5f, 0.5f, 1));
		}
		
		else if (Flir_script.inCockpit){
			// Each frame closes a fraction of the remaining gap rather than taking a fixed step,
			// so the colour approaches green without a fixed end time.
			RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Color.green, changeTime * Time.deltaTime);
			RenderSettings.skybox.SetColor("_Tint", new Color(0.1f, 0.6f, 0, 1));
		}
		else {
			RenderSettings.ambientLight = new Color(0.13f, 0.13f, 0.13f, 1);
			RenderSettings.skybox.SetColor("_Tint", new Color(0.5f, 0.5f, 0.5f, 1));
		}
	}
}
