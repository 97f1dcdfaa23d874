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
				if (!(normRot <= 360))
				{
					normRot %= 360;
				}
				float f;
				f = -normRot;
				Vector3 vector;
				vector = transform.eulerAngles;
				vector.x = f;
				transform.eulerAngles = vector;
				normRotZ = Mathf.Abs(mainCamera.transform.eulerAngles.z);
				if (!(normRotZ <= 360))
				{
					normRotZ %= 360;
				}
				float f2;
				f2 = -normRotZ;
				Vector3 vector2;
				vector2 = transform.eulerAngles;
				vector2.z = f2;
				transform.eulerAngles = vector2;
				compassCam.active = true;
				renderer.enabled = true;
				renderer.material.mainTexture = hudTex;
				if (GUI_Hud.greenHud)
				{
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
				float f3;
				f3 = -normRot;
				Vector3 vector3;
				vector3 = transform.eulerAngles;
				vector3.x = f3;
				transform.eulerAngles = vector3;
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
