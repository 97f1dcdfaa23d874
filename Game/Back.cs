/*
 * A back button that scales its GUI texture for certain screen widths at start. On a tap it plays
 * its sound, shows the tapped texture and loads the main menu scene, using the low-resolution menu
 * when that flag is set.
 */
using UnityEngine;

public class Back : MonoBehaviour
{
    public Texture2D back;
    public Texture2D back_tapped;

    void Start()
    {

        float width;
        float height;

        // Both sizes are read once before any change, so each factor applies to the authored inset
        // and never compounds. Only width and height change; the inset's offsets stay as authored.
        width = guiTexture.pixelInset.width;
        height = guiTexture.pixelInset.height;


        // Widths above 2000 scale by 2.7 when exactly 2732 and by 2 otherwise. For example, a 100
        // by 50 inset at 2732 becomes 270 by 135.
        if (Screen.width > 2000)
        {
            if (Screen.width == 2732)
            {
                var width_tmp = width * 2.7f;

                Rect tmp = this.guiTexture.pixelInset;

                tmp.width = width_tmp;

                this.guiTexture.pixelInset = tmp;


                var height_tmp = height * 2.7f;

                Rect tmp2 = this.guiTexture.pixelInset;

                tmp2.height = height_tmp;

                this.guiTexture.pixelInset = tmp2;


            }
            else
            {
                var width_tmp = width * 2.0f;

                Rect tmp = this.guiTexture.pixelInset;

                tmp.width = width_tmp;

                this.guiTexture.pixelInset = tmp;


                var height_tmp = height * 2.0f;

                Rect tmp2 = this.guiTexture.pixelInset;

                tmp2.height = height_tmp;

                this.guiTexture.pixelInset = tmp2;
            }

        }
        // Width 1136 scales by 1.14, so 100 by 50 becomes 114 by 57. Every other width at or below
        // 2000 keeps the authored size.
        if (Screen.width == 1136)
        {
            var width_tmp = width * 1.14f;

            Rect tmp = this.guiTexture.pixelInset;

            tmp.width = width_tmp;

            this.guiTexture.pixelInset = tmp;


            var height_tmp = height * 1.14f;

            Rect tmp2 = this.guiTexture.pixelInset;

            tmp2.height = height_tmp;

            this.guiTexture.pixelInset = tmp2;
        }

        guiTexture.texture = back; //connect the selecion gui texture


    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if ((guiTexture.HitTest(Input.mousePosition)))
            {
                audio.Play();
                guiTexture.texture = back_tapped;
                if (!Resolution_script.lowRes)
                    Application.LoadLevel("Main_menu");
                else
                    Application.LoadLevel("Main_menu_LO");
            }
        }
    }
}
