using System;
using UnityEngine;

// The tank: one unit burns each frame while the engine runs (so the gauges' exact checks at 20 %,
// 10 % and 5000 are met), a refuel fills it again; on an empty tank it raises emptyFuel and shuts the
// engine down whenever it runs, as the engine button's stop does.
[Serializable]
public class Fuel : MonoBehaviour
{
	[NonSerialized]
	public static float timerGui;

	[NonSerialized]
	public static float Fuel_quantity;

	[NonSerialized]
	public static bool refuel;

	[NonSerialized]
	public static bool emptyFuel;

	public virtual void Awake()
	{
		Fuel_quantity = 25000;
		timerGui = Fuel_quantity;
		emptyFuel = false;
	}

	public virtual void Update()
	{
		if (refuel)
		{
			timerGui = Fuel_quantity;
			emptyFuel = false;
			refuel = false;
		}
		if (!engine_button.engineOff && !Pause_script.pauseValue && timerGui > 0)
			timerGui -= 1;
		if (timerGui <= 0 && !engine_button.engineOff)
		{
			emptyFuel = true;
			engine_button.engineOff = true;
			engine_button.starting = false;
			engine_button.rotationTurningOff = true;
		}
	}
}
