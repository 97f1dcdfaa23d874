using UnityEngine;

[System.Serializable]
public class Gear_sound : MonoBehaviour
{
	//Zvuk naryzu kol o dopadovou plochu letiste/vrtulníku
	public AudioSource gearSoundSrc;

	public void OnCollisionEnter (Collision other) 
	{
		if(other.relativeVelocity.magnitude >2) {
			
			{
				gearSoundSrc.Play ();
				print("GROUND TOUCH !!!!!!");
			}
		}
}
}
