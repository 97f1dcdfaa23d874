using System;
using UnityEngine;

// Loads the chosen flight, or the tutorial, through the loading scene once Fly or Tutorial has been tapped.
[Serializable]
public class Menu_controls : MonoBehaviour
{
	[NonSerialized]
	public static string temp_load;

	[NonSerialized]
	public static bool stopMusic;

	public virtual void Update()
	{
		if (simulation_btn.flySimulation || ControlsInfo.flyTutorial)
		{
			string level = ControlsInfo.flyTutorial ? "Level_11_apache_tutorial" : Mission1.mission == 1 ? "Nevada1" : "mission" + PlayerPrefs.GetString("mission");
			if (Resolution_script.lowRes)
				level = "LO_" + level;
			stopMusic = true;
			temp_load = level;
			Application.LoadLevel("temp_scene");
		}
	}
}
