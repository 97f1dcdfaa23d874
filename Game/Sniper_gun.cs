/*
 * Fires the sniper gun when its icon is tapped. The icon hides for one second, and while it is
 * hidden the gun cannot be fired again.
 */
using System;
using UnityEngine;

[Serializable]
public class Sniper_gun : MonoBehaviour
{
	[NonSerialized]
	public static RaycastHit hit;

	public GameObject sniper_gun_icon;

	[NonSerialized]
	public static bool shoot;

	[NonSerialized]
	public static bool reload;

	public virtual void Start()
	{
		shoot = false;
		reload = false;
	}

	public virtual void Update()
	{
		if (
			sniper_gun_icon.active &&
			Input.GetMouseButtonDown(0) &&
			sniper_gun_icon.guiTexture.HitTest(Input.mousePosition)
		)
		{
			shoot = true;
			sniper_gun_icon.active = false;
			// Reload shows the icon again one second later, so taps in that second fail the active
			// check.
			Invoke("Reload", 1);
		}
		// Nothing here clears shoot, so once it is set a ray is cast from this transform along its
		// forward axis every frame into the shared static hit.
		if (shoot)
		{
			Physics.Raycast(base.transform.position, base.transform.forward, out hit);
		}
	}

	public virtual void Reload()
	{
		sniper_gun_icon.active = true;
	}
}
