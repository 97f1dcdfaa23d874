/*
 * Recolours this object's material: while Texture_change.noc is set, the cockpit view gets a fixed
 * green and other views get the colour read in Start.
 */
using UnityEngine;

[System.Serializable]
public class _GreenColorTex_Road : MonoBehaviour
{
    public Color color;

    public virtual void Start() { color = gameObject.renderer.material.GetColor("Color"); }

    public virtual void Update()
    {
        // The else pairs with the inner test, so when noc is false the colour is left as it is.
        if(Texture_change.noc == true)
            if(Flir_script.inCockpit == true)
                 gameObject.renderer.material.SetColor("Color",new Color(0.1f, 0.6f, 0, 1));
            else 
                 gameObject.renderer.material.SetColor("Color",color);

    }

}
