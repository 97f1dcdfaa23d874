/*
 * Scales the GUITexture's inspector-set inset size once at start for a few screen widths, leaving
 * its position and all other widths unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Fly_unactive : MonoBehaviour
{
	public virtual void Start()
	{
		// The original sizes are read first so each factor applies to the inspector values; a 100
		// by 100 inset on a 2732-wide screen becomes 270 by 270.
		float width = guiTexture.pixelInset.width;
		float height = guiTexture.pixelInset.height;
		if (UnityEngine.Screen.width == 2048)
		{
			float single = width * 2f;
			Rect pixelInset = guiTexture.pixelInset;
			pixelInset.width = single;
			guiTexture.pixelInset = pixelInset;
			float single1 = height * 2f;
			Rect rect = guiTexture.pixelInset;
			rect.height = single1;
			guiTexture.pixelInset = rect;
		}
		else if (UnityEngine.Screen.width == 2732)
		{
			float width1 = width * 2.7f;
			Rect pixelInset1 = guiTexture.pixelInset;
			pixelInset1.width = width1;
			guiTexture.pixelInset = pixelInset1;
			float height1 = height * 2.7f;
			Rect rect1 = guiTexture.pixelInset;
			rect1.height = height1;
			guiTexture.pixelInset = rect1;
		}
		// A separate test, but the widths differ, so at most one scaling applies.
		if (UnityEngine.Screen.width == 1136)
		{
			float single2 = width * 1.14f;
			Rect rect2 = guiTexture.pixelInset;
			rect2.width = single2;
			guiTexture.pixelInset = rect2;
			float single3 = height * 1.14f;
			Rect pixelInset2 = guiTexture.pixelInset;
			pixelInset2.height = single3;
			guiTexture.pixelInset = pixelInset2;
		}
	}
}
