/*
 * Watches the static getHit flag, which Awake clears. On every frame while the flag is true, it
 * spawns explosion_Prefab at this object's pose and destroys the first object named Nakladak.
 */
using UnityEngine;

[System.Serializable]
public class Destruction : MonoBehaviour
{
	public GameObject explosion_Prefab;

	// Use this for initialization
	[System.NonSerialized]
    public static bool getHit;
	public virtual void Awake () 
	{
		getHit = false;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		if (getHit)
		{
			Instantiate(explosion_Prefab, transform.position, transform.rotation);
			Destroy(GameObject.Find("Nakladak"));
		}
	}
}
