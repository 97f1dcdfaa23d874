using UnityEngine;

[System.Serializable]
public class Camera_test_move : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Stationary)
                transform.position += transform.forward * 100 * Time.deltaTime;
        }
    }
}
