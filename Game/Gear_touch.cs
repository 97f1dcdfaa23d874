using UnityEngine;

/*
 * 
 * Skript oznamuje, jestli je podvozek na zemi...dulezite pro funkci Fly_Direction_script.cs -> UpdateArmRotation
*/

[System.Serializable]
public class Gear_touch : MonoBehaviour
{
		public static bool gearTouch;
		
		// gearTouch je true pokud se exituje kol s collision na vrtulniku
		
		public void Start () 
		{
				gearTouch = false;
		}

		public void OnCollisionEnter ()
		{
					gearTouch = true;
		}
		
		public void OnCollisionExit ()
		{
				gearTouch = false;
		}
}
