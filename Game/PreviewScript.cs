/*
 * Each mouse press or tap swaps the preview between the rain and snow objects. The two flags are
 * always set opposite, so the next press takes the other branch.
 */
using UnityEngine;

public class PreviewScript : MonoBehaviour
{
    public GameObject rainPrefab;
    public GameObject snowPrefab;
    /// <summary>
    /// Rain is the starting effect, so the first press switches to snow.
    /// </summary>
    public bool rainActive = true;
    public bool snowActive;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (rainActive)
            {
                rainActive = false;
                rainPrefab.SetActiveRecursively(false);
                snowActive = true;
                snowPrefab.SetActiveRecursively(true);
            }
            else
            {
                snowActive = false;
                snowPrefab.SetActiveRecursively(false);
                rainActive = true;
                rainPrefab.SetActiveRecursively(true);
            }
        }
    }

}
