/*
 * Keeps a map camera over Target. Each frame it copies Target's x and z, keeps its own height and
 * copies Target's yaw into its own y angle, while Start copies that yaw into z instead.
 */
using UnityEngine;

[System.Serializable]
public class Map_camera_follow : MonoBehaviour {
    public Transform Target;

    // Use this for initialization
    public virtual void Start() {
        float yRot = Target.eulerAngles.y;
        Vector3 targetEulerAngles = transform.eulerAngles;
        targetEulerAngles.z = yRot;
        transform.eulerAngles = targetEulerAngles;
    }
    // Update is called once per frame
    public virtual void Update() {
        transform.position = new Vector3(Target.position.x, transform.position.y, Target.position.z);

        // rotate Y only
        float yRot = Target.eulerAngles.y;
        Vector3 targetEulerAngles = transform.eulerAngles;
        targetEulerAngles.y = yRot;
        transform.eulerAngles = targetEulerAngles;
    }
}
