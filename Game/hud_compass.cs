/*
 * Scrolls a compass strip texture sideways with this object's yaw while in the cockpit and not
 * crashed, tinting it from HUD_color.hudColor (1 green, 2 red, 3 yellow); otherwise the renderer
 * is hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class hud_compass : MonoBehaviour
{
	public float scrollSpeed;

	public float offset;

	public Vector3 rotation;

	public float prevOffset;

	public float stupne;

	public Camera cockpitCam;

	public float camAngle;

	public hud_compass()
	{
		scrollSpeed = 0.003f;
	}

	public virtual void Awake()
	{
		// Resets the shared crash flag when this object wakes.
		helicopter_script.crashedHelicopter = false;
		renderer.enabled = true;
	}

	public virtual void Update()
	{
		stupne = transform.eulerAngles.y;
		if (Flir_script.inCockpit)
		{
			if (!helicopter_script.crashedHelicopter)
			{
				renderer.enabled = true;
				if (HUD_color.hudColor == 1)
				{
					renderer.material.color = Color.green;
				}
				if (HUD_color.hudColor == 2)
				{
					renderer.material.color = Color.red;
				}
				if (HUD_color.hudColor == 3)
				{
					renderer.material.color = Color.yellow;
				}
				float heading;
				// Shows a tenth of the strip's width at a time.
				renderer.material.SetTextureScale("_MainTex", new Vector2(0.1f, 1));
				heading = stupne;
				// Headings between 180 and 360 drop by 180 and those between 0 and 180 rise by
				// 180, so 90 becomes 270 and 270 becomes 90; exactly 0 and 180 stay as they are.
				if (!(heading >= 360) && !(heading <= 180))
				{
					stupne = heading - 180;
				}
				else if (!(heading >= 180) && !(heading <= 0))
				{
					stupne = heading + 180;
				}
				// With scrollSpeed 0.003, heading 270 gives offset 0.81.
				offset = stupne * scrollSpeed;
				renderer.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
			}
			else
			{
				renderer.enabled = false;
			}
		}
		else
		{
			renderer.enabled = false;
		}
	}
}
