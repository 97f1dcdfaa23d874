/*
 * Shows the bingo-fuel note as soon as the object starts, then after five seconds destroys the
 * object and clears Dashboard_Gauges_Script.bingo.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bingo_fuel : MonoBehaviour
{
    public Texture2D bingo_note;

    public virtual void Start()
    {
        guiTexture.enabled = true;
        guiTexture.texture = bingo_note;

        StartCoroutine_Auto(DestroyBingo());

    }

    public virtual IEnumerator DestroyBingo()
    {
        yield return new WaitForSeconds(5);

        Destroy(gameObject);

        Dashboard_Gauges_Script.bingo = false;
    }
}
