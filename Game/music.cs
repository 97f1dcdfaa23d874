/*
 * Keeps a single music object alive across scene loads, with later copies destroying themselves in
 * Awake, and removes it once musicPlay turns false, which Menu_controls.stopMusic forces each
 * frame.
 */
using UnityEngine;

public class music : MonoBehaviour {

    static music instance = null;

    public static music GetInstance() {
		return instance;
	}

    public void Awake() {

        // Runs before the duplicate check, so even a copy that is about to be destroyed clears the
        // stop request.
        Menu_controls.stopMusic = false;

        if (instance != null && instance != this) {

            Destroy(this.gameObject);
            return;

        } else {

            instance = this;
            DontDestroyOnLoad(this.gameObject);

        }
    }

    public void Update() {

        if (Menu_controls.stopMusic) {
            variables_reset.musicPlay = false;
        }
        
        if (variables_reset.musicPlay == false) {
            Destroy(gameObject);
        } else {
            instance = this;
        }

    }
}
