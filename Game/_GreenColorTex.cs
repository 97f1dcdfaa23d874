/*
 * Holds a single colour that can be set in the Inspector and has no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class _GreenColorTex : MonoBehaviour {
	
	public Color color;
}
