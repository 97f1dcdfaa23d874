/*
 * Plays the warning sound in any frame where Fuel.timerGui equals exactly 5000.
 */
using UnityEngine;

public class Bingo_script : MonoBehaviour
{
    public AudioSource bingoSound;

    void Awake()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Fuel.timerGui == 5000)
            bingoSound.Play();
    }
}
