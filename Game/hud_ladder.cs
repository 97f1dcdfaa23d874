/*
 * Scrolls a pitch ladder texture vertically from this object's x rotation while in the cockpit and
 * not crashed, colouring it from HUD_color.hudColor like the compass. Update clamps the pitch to a
 * window from -50 to 40 degrees inline, with the same steps as ClampAngle.
 */
using System;
using UnityEngine;

[Serializable]
public class hud_ladder : MonoBehaviour
{
	public float scrollSpeed;

	public float offset;

	public float rotation;

	public Quaternion stupne;

	public Vector3 rotace;

	public float prevOffset;

	public hud_ladder()
	{
		scrollSpeed = 1;
	}

	public virtual void Awake()
	{
		helicopter_script.crashedHelicopter = false;
		renderer.enabled = true;
	}

	/// <summary>
	/// Angles below 90 or above 270 are turned into signed form before clamping, and negative
	/// results are wrapped back up; angle 350 with min -50 and max 40 becomes -10, passes the clamp
	/// and returns as 350.
	/// </summary>
	public virtual float ClampAngle(float angle, float min, float max)
	{
		if (angle < 90 || !(angle <= 270))
		{
			if (!(angle <= 180))
			{
				angle -= 360;
			}
			if (!(max <= 180))
			{
				max -= 360;
			}
			if (!(min <= 180))
			{
				min -= 360;
			}
		}
		angle = Mathf.Clamp(angle, min, max);
		if (!(angle >= 0))
		{
			angle += 360;
		}
		return angle;
	}

	public virtual void Update()
	{
		stupne.x = transform.eulerAngles.x;
		float maxAngle;
		float minAngle;
		maxAngle = 40;
		minAngle = -50;
		// Near-level pitch is made signed, so 300 becomes -60, is clamped to -50 and ends as 310.
		if (stupne.x < 90 || !(stupne.x <= 270))
		{
			if (!(stupne.x <= 180))
			{
				stupne.x = stupne.x - 360;
			}
			if (!(maxAngle <= 180))
			{
				maxAngle -= 360;
			}
			if (!(minAngle <= 180))
			{
				minAngle -= 360;
			}
		}
		stupne.x = Mathf.Clamp(stupne.x, minAngle, maxAngle);
		if (!(stupne.x >= 0))
		{
			stupne.x = stupne.x + 360;
		}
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
				// Shows a fifth of the texture's height.
				renderer.material.SetTextureScale("_MainTex", new Vector2(1, 0.2f));
				offset = 0.8f + stupne.x * scrollSpeed;
				prevOffset = offset;
				// Offsets of 1 or less get 1.799 more; pitch 0 gives 0.8, which is raised to
				// 2.599, while prevOffset keeps the value from before this raise.
				if (!(offset > 1f))
				{
					offset = 2.599f + stupne.x * scrollSpeed;
				}
				renderer.material.SetTextureOffset("_MainTex", new Vector2(0, -offset));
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
