/*
 * Draws a GUITexture button, enlarges it once for wide screens, and opens the game's social page
 * when clicked, trying the app link before the web address.
 */
using UnityEngine;

[System.Serializable]
public class Facebook_page : MonoBehaviour
{

    public Texture2D FacebookIcon;
    private string facebookAddress = "https://www.facebook.com/examplegamepage";
    private string facebookApp = "fb://profile/000000000000000";

    // Use this for initialization
    public virtual void Start()
    {
        // The original inset size is read once, so each branch scales from it. A 100x50 inset
        // becomes 200x100 on a screen wider than 2000 pixels, or 169x84.5 on a 1920-wide one;
        // other widths keep it.
        float width, height;
        width = guiTexture.pixelInset.width;
        height = guiTexture.pixelInset.height;

        if (Screen.width > 2000)
        {
            float _width = width * 2;
            // pixelInset is a property returning a Rect struct, so the field is changed on a copy
            // and the copy is written back.
            Rect _TempWidth = guiTexture.pixelInset;
            _TempWidth.width = _width;
            guiTexture.pixelInset = _TempWidth;

            float _height = height * 2;
            Rect _TempHeight = guiTexture.pixelInset;
            _TempHeight.height = _height;
            guiTexture.pixelInset = _TempHeight;
            
        }

        if (Screen.width == 1920)
        {
            float _width = width * 1.69f;
            Rect _TempWidth = guiTexture.pixelInset;
            _TempWidth.width = _width;
            guiTexture.pixelInset = _TempWidth;

            float _height = height * 1.69f;
            Rect _TempHeight = guiTexture.pixelInset;
            _TempHeight.height = _height;
            guiTexture.pixelInset = _TempHeight;
          

        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Uses mouse input, which Unity also raises for the first touch on mobile by default.
        if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
        {
            guiTexture.texture = FacebookIcon;
            StartCoroutine(OpenFacebookPage());
        }
        else
            guiTexture.texture = FacebookIcon;
    }

    public virtual System.Collections.IEnumerator OpenFacebookPage()
    {
        float localStartTime;
        localStartTime = default(float);
        // The start time is taken just before OpenURL opens the app link. The web address is
        // opened a frame later unless more than one second of real time has passed since then,
        // i.e. unless the app link took the player away.
        localStartTime = Time.realtimeSinceStartup;
        Application.OpenURL(facebookApp);
        yield return null;

        if (!(Time.realtimeSinceStartup - localStartTime > 1f))
            Application.OpenURL(facebookAddress);
    }

}
