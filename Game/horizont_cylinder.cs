/*
 * Keeps a horizon cylinder counter-rotated against the player helicopter while the cockpit view is
 * active and the helicopter has not crashed, showing it with the HUD texture and enabling the
 * compass object; otherwise both are hidden. Awake reads the chosen vehicle from PlayerPrefs into
 * a static flag. For "ka50" only pitch is mirrored, and for any other vehicle both pitch and roll
 * are.
 */
using System;
using UnityEngine;

[Serializable]
public class horizont_cylinder : MonoBehaviour
{
	public GameObject mainCamera;

	public float normRot;

	public float normRotZ;

	public Texture hudTex;

	public Texture flirTex;

	public GameObject compassCam;

	[NonSerialized]
	public static bool ka50;

	public virtual void Start()
	{
		// Update relies on both lookups finding their objects, since it dereferences them every
		// frame.
		mainCamera = GameObject.Find("player_Helicopter");
		compassCam = GameObject.Find("Ladder_compass");
	}

	public virtual void Awake()
	{
		if (PlayerPrefs.GetString("vehicle") == "ka50")
		{
			ka50 = true;
		}
		else
		{
			ka50 = false;
		}
	}

	public virtual void Update()
	{
		if (Flir_script.inCockpit && !helicopter_script.crashedHelicopter)
		{
			if (!ka50)
			{
				normRot = Mathf.Abs(mainCamera.transform.eulerAngles.x);
				// The modulo runs only for values above 360; with x = 30 the cylinder gets x =
				// -30, which mirrors the helicopter's pitch.
				if (!(normRot <= 360))
				{
					normRot %= 360;
				}
				float pitch;
				pitch = -normRot;
				Vector3 angles;
				angles = transform.eulerAngles;
				angles.x = pitch;
				transform.eulerAngles = angles;
				normRotZ = Mathf.Abs(mainCamera.transform.eulerAngles.z);
				if (!(normRotZ <= 360))
				{
					normRotZ %= 360;
				}
				float roll;
				roll = -normRotZ;
				angles = transform.eulerAngles;
				angles.z = roll;
				transform.eulerAngles = angles;
				compassCam.active = true;
				renderer.enabled = true;
				renderer.material.mainTexture = hudTex;
				if (GUI_Hud.greenHud)
				{
					// The colour is forced to green only when greenHud is set; otherwise the
					// material keeps its current colour.
					renderer.material.color = Color.green;
				}
			}
			else
			{
				normRot = Mathf.Abs(mainCamera.transform.eulerAngles.x);
				if (!(normRot <= 360))
				{
					normRot %= 360;
				}
				float pitch;
				pitch = -normRot;
				Vector3 angles;
				angles = transform.eulerAngles;
				angles.x = pitch;
				transform.eulerAngles = angles;
				compassCam.active = true;
				renderer.enabled = true;
				renderer.material.mainTexture = hudTex;
				if (GUI_Hud.greenHud)
				{
					renderer.material.color = Color.green;
				}
			}
		}
		else
		{
			compassCam.active = false;
			renderer.enabled = false;
		}
	}
}
