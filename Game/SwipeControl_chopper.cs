using System;
using UnityEngine;

// The hangar's aircraft carousel: a horizontal drag or flick turns one page (dragging left goes to
// the next aircraft), and every frame the page is written out as the chosen aircraft.
[Serializable]
public class SwipeControl_chopper : MonoBehaviour
{
	[NonSerialized]
	public static int currentValue;

	private static readonly string[] vehicles = { "cobra", "mi8", "apache", "kiowa", "tiger", "oh6", "uh1", "ka50", "uh60", "chinook", "ch53", "mi24", "stealthhawk", "v22" };

	private float startX;

	public virtual void Start()
	{
		currentValue = 0;
	}

	public virtual void Update()
	{
		if (!OtherSims.otherSims && !simulation_btn.flySimulation && !ControlsInfo.flyTutorial)
		{
			if (Input.GetMouseButtonDown(0))
				startX = Input.mousePosition.x;
			if (Input.GetMouseButtonUp(0))
			{
				float drag = Input.mousePosition.x - startX;
				if (drag <= -5)
					currentValue = Mathf.Min(currentValue + 1, vehicles.Length - 1);
				else if (drag >= 5)
					currentValue = Mathf.Max(currentValue - 1, 0);
			}
		}
		Fly_control.chopper = currentValue;
		PlayerPrefs.SetString("vehicle", vehicles[currentValue]);
	}
}
