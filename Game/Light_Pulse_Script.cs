using UnityEngine;

[System.Serializable]
public class Light_Pulse_Script : MonoBehaviour {
    // Update is called once per frame
    public virtual void Update() {
        light.intensity = Mathf.Sin(Time.time * 2) - 0.5f;
    }
}
