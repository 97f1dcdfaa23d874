// Stand-in for the iMove path-mover plug-in (not its code): once started, it moves its object along
// the path's points (the children of pathContainer, in order) at speed units a second, until Stop
// or the last point.
using UnityEngine;

public class iMove : MonoBehaviour
{
	public Transform pathContainer;
	// A second path that a caller may switch to with SetPath.
	public Transform New_pathContainer;
	public float speed = 5f;

	private bool moving;
	private int next;

	public void StartMove() { moving = true; }

	public void Stop() { moving = false; }

	public void SetPath(Transform path)
	{
		pathContainer = path;
		next = 0;
	}

	public void Update()
	{
		if (!moving || pathContainer == null || next >= pathContainer.childCount)
			return;
		Vector3 to = pathContainer.GetChild(next).position - transform.position;
		float step = speed * Time.deltaTime;
		if (to.magnitude <= step)
		{
			transform.position += to;
			next++;
		}
		else
			transform.position += to.normalized * step;
	}
}
