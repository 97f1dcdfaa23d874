/*
 * Assigns the inspector-set frameTex to this object's GUITexture at start.
 */
using UnityEngine;

[System.Serializable]
public class guiFrame : MonoBehaviour
{
	public Texture2D frameTex;
	
	public void Start () 
		{
		guiTexture.texture = frameTex;
		}
}
