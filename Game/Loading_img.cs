/*
 * Stretches the attached GUI texture over the whole screen and treats the Escape key as a back
 * button. In the scene named Main_menu it quits the application, and in any other scene it loads
 * Main_menu.
 */
using UnityEngine;

[System.Serializable]
public class Loading_img : MonoBehaviour {
    public static bool backPressed;

    // Use this for initialization
    public virtual void Start() {
        // Sampling the key at start stops a press still held from the previous scene from firing
        // again.
        backPressed = Input.GetKey(KeyCode.Escape);
        Rect inset = guiTexture.pixelInset;
        inset.x = (-Screen.width / 2);
        inset.y = (-Screen.height / 2);
        inset.width = (Screen.width);
        inset.height = (Screen.height);
        guiTexture.pixelInset = inset;

        if ((Application.loadedLevel == 0) || (Application.loadedLevelName == "Main_menu")) {
            QualitySettings.antiAliasing = 0;
        }
        else { QualitySettings.antiAliasing = 0; }
    }
    // Update is called once per frame
    public virtual void Update() {
        if (Input.GetKey(KeyCode.Escape)) { // back button
            // backPressed makes the action fire once per press, and it resets only when the key is
            // released.
            if (!backPressed) { // check flag
                backPressed = true;
                if (Application.loadedLevelName == "Main_menu") {
                    Application.Quit();
                }
                else {
                    Application.LoadLevel("Main_menu");
                }
            }
        }
        else backPressed = false;
    }
}
