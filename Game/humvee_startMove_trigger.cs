/*
 * Keeps four Start_move_iMove flags false until the assigned body collider enters this trigger,
 * then sets all four true and destroys the trigger so it fires only once.
 */
using System;
using UnityEngine;

[Serializable]
public class humvee_startMove_trigger : MonoBehaviour
{
	public GameObject body_Collider;

	public virtual void Awake()
	{
		Start_move_iMove.spustit = false;
		Start_move_iMove2.spustit = false;
		Start_move_iMove3.spustit = false;
		Start_move_iMove4.spustit = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == body_Collider)
		{
			Start_move_iMove.spustit = true;
			Start_move_iMove2.spustit = true;
			Start_move_iMove3.spustit = true;
			Start_move_iMove4.spustit = true;
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
