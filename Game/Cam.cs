/*
 * Turns this object every frame so that its forward axis points at cam.
 */
using UnityEngine;


[System.Serializable]
public class Cam : MonoBehaviour
{
    public Transform cam;

    public void Update()
    {
        this.transform.LookAt(cam);
    }
}
