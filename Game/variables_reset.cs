/*
 * Sets the shared musicPlay flag to true whenever this object awakes.
 */
using UnityEngine;

[System.Serializable]
public class variables_reset : MonoBehaviour {
    static public bool musicPlay;
    public virtual void  Awake (){
				musicPlay = true;
	}
}
