/*
 * Shows a heading strip only while Flir_script.inFlir is true. The strip turns with the FLIR
 * camera's yaw, and Camera_flirHeading is switched on and off with it.
 */
using UnityEngine;

[System.Serializable]
public class FLIR_cylinder : MonoBehaviour
{
	GameObject flirCamera;
	public float normRot;
	public Texture flirTex;
	public GameObject Camera_FlirHeading;

	// Use this for initialization
	public virtual void Start () 
	{
		flirCamera = GameObject.Find("Flir_camera");
		Camera_FlirHeading = GameObject.Find("Camera_flirHeading");
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		if(Flir_script.inFlir)
		{
			Camera_FlirHeading.active = true;
			// The yaw is shifted by 180, wrapped above 360, then scaled down sixfold. Camera yaw
			// 200 gives 380, which wraps to 20, so the strip turns to -((20-180)/6) = 26.67
			// degrees; yaw 0 gives 0.
			normRot = flirCamera.transform.localEulerAngles.y + 180;
			
			if(normRot > 360)
				normRot = normRot % 360;
			
			Vector3 _TempAngles = transform.localEulerAngles;
			_TempAngles.y = -((normRot-180)/6);
			transform.localEulerAngles = _TempAngles;
			renderer.enabled = true;
			renderer.material.mainTexture = flirTex;
			renderer.material.color = Color.white;
		}
		else
		{
			renderer.enabled = false;
			Camera_FlirHeading.active = false;
		}
	}
}
