using System;
using UnityEngine;

[Serializable]
public class Flir_fov_sniper : MonoBehaviour
{
	public Texture2D fov_btn;

	public virtual void Start()
	{
		if (UnityEngine.Screen.width > 2000)
		{
			int width = 200;
			Rect pixelInset = guiTexture.pixelInset;
			pixelInset.width = width;
			guiTexture.pixelInset = pixelInset;
			int height = 200;
			Rect rect = guiTexture.pixelInset;
			rect.height = height;
			guiTexture.pixelInset = rect;
		}
		else if (UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPhone6Plus || UnityEngine.Screen.width == 1920)
		{
			float width1 = 169f;
			Rect pixelInset1 = guiTexture.pixelInset;
			pixelInset1.width = width1;
			guiTexture.pixelInset = pixelInset1;
			float height1 = 169f;
			Rect rect1 = guiTexture.pixelInset;
			rect1.height = height1;
			guiTexture.pixelInset = rect1;
		}
		else if (UnityEngine.iPhoneSettings.generation == iPhoneGeneration.iPhone6 || UnityEngine.Screen.width == 1334)
		{
			float single = 117f;
			Rect rect2 = guiTexture.pixelInset;
			rect2.width = single;
			guiTexture.pixelInset = rect2;
			float height2 = 117f;
			Rect rect3 = guiTexture.pixelInset;
			rect3.height = height2;
			guiTexture.pixelInset = rect3;
		}
		else if (UnityEngine.Screen.width == 1024)
		{
			int width2 = 100;
			Rect pixelInset2 = guiTexture.pixelInset;
			pixelInset2.width = width2;
			guiTexture.pixelInset = pixelInset2;
			int height3 = 100;
			Rect rect4 = guiTexture.pixelInset;
			rect4.height = height3;
			guiTexture.pixelInset = rect4;
		}
		else
		{
			int width3 = 100;
			Rect pixelInset3 = guiTexture.pixelInset;
			pixelInset3.width = width3;
			guiTexture.pixelInset = pixelInset3;
			int num = 100;
			Rect rect5 = guiTexture.pixelInset;
			rect5.height = num;
			guiTexture.pixelInset = rect5;
		}
	}
}
