/*
 * Holds the scene ambient light at a dark grey of 0.15 in Start and again every frame, overriding
 * other changes to it.
 */
using UnityEngine;

[System.Serializable]
public class ambient_reset : MonoBehaviour
{
    public virtual void Start() { 
				RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, Color.white,  1 * Time.deltaTime); 
				RenderSettings.ambientLight = new Color(0.15f, 0.15f, 0.15f, 1.0f); 
			}

    public virtual void Update() 
		{ 
			RenderSettings.ambientLight = new Color(0.15f, 0.15f, 0.15f, 1.0f); 
		}

}
