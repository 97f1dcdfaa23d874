using System;
using UnityEngine;

// The collective lever: a touch moved on it sets hodnota (its height on screen) and the rotor speed
// with it. After an engine start the rotor spools up to the lever, after a shutdown down to 0 (the
// lever still moves, so it can be brought down to the engine button).
[Serializable]
public class paka : MonoBehaviour
{
	[NonSerialized]
	public static float hodnota;

	public virtual void Update()
	{
		guiTexture.enabled = !Flir_script.inFlir && !Pause_script.pauseValue;
		bool moved = false;
		if (guiTexture.enabled && !helicopter_script.crashedHelicopter && !Rotor_Destruction_Script.main_Rotor_Crashed && !Fuel.emptyFuel)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Moved && guiTexture.HitTest(touch.position))
				{
					hodnota = touch.position.y / Screen.height;
					moved = true;
				}
			}
		}
		Vector3 position = transform.position;
		position.y = hodnota;
		transform.position = position;

		float step = Time.deltaTime * 0.1f;
		if (engine_button.engineOff)
		{
			helicopter_script.rotor_Velocity = Mathf.MoveTowards(helicopter_script.rotor_Velocity, 0, step);
			if (helicopter_script.rotor_Velocity == 0)
				engine_button.rotationTurningOff = false;
		}
		else if (engine_button.starting)
		{
			helicopter_script.rotor_Velocity = Mathf.MoveTowards(helicopter_script.rotor_Velocity, hodnota, step);
			if (helicopter_script.rotor_Velocity == hodnota)
				engine_button.starting = false;
		}
		else if (moved)
		{
			helicopter_script.rotor_Velocity = hodnota;
		}
	}
}
