/*
 * Each GUI pass reads the player helicopter's rotation, stores a pitch value and the roll as tilt,
 * shows fgImage, rotates the GUI matrix by the roll around pixel (42,45) and puts the saved matrix
 * back.
 */
using UnityEngine;

[System.Serializable]
public class guihorizon : MonoBehaviour
{

	public GUISkin mainskin;
	public Texture2D bgImage;
	public Texture2D fgImage;
	public int pitch = 0;
	public float tilt = 0.0f;
	public GameObject player;
	
	public void Awake ()
		{
		player = GameObject.Find("player_Helicopter");
		}
	
	public void OnGUI()
		{			
		GUI.skin = mainskin;
		// Euler x runs from 0 to 360, so angles at or above 180 are shifted by 360: x=350 gives
		// -200 and x=10 gives -220.
		if (player.transform.eulerAngles.x >= 180)
			{
			pitch = (int)((-210) - (player.transform.eulerAngles.x) + 360);
			}
		else
			{
			pitch = (int)((-210) - (player.transform.eulerAngles.x));
			}
		tilt = player.transform.eulerAngles.z;
		// change the GUI's matrix to account for rotation
		Matrix4x4 backupGUIMatrix = GUI.matrix;
		float rot = tilt;
		Vector2 pivot = new Vector2(42, 45);
		guiTexture.texture = fgImage;
		GUIUtility.RotateAroundPivot( rot, pivot);
		GUI.matrix = backupGUIMatrix;
		}
}
