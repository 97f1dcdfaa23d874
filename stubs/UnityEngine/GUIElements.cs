// Stand-in for the Unity engine (not Unity's code): textures and fonts (blank placeholders, no art) and the
// scene's screen elements, GUIElement, GUITexture, GUIText and TextMesh. Nothing is rendered.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    /// <summary>A blank placeholder: only its size and name.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>Host side, not Unity API: a blank texture named `name`, as the host's stand-in for art.</summary>
        public static Texture2D Blank(string name, int width = 64, int height = 64)
        {
            return new Texture2D(width, height) { name = name };
        }

        /// <summary>Host side, not Unity API: gives each unset inspector Texture field of `script` (public, not
        /// NonSerialized) a blank texture named after the field.</summary>
        public static void FillFields(Object script)
        {
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if ((f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D)) && !f.IsNotSerialized
                    && (f.GetValue(script) as Object) == null)
                    f.SetValue(script, Blank(f.Name));
        }
    }

    public class Font : Object { }

    public class GUIElement : Behaviour
    {
        /// <summary>The element's rect in screen pixels (y up).</summary>
        internal virtual Rect ScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width, p.y * Screen.height, 0f, 0f);
        }

        public bool HitTest(Vector3 screenPosition) { return ScreenRect().Contains(screenPosition); }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        /// <summary>The inset placed at the transform's viewport position times the screen size.</summary>
        internal override Rect ScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class GUIText : GUIElement
    {
        public string text;
    }

    public class TextMesh : Component
    {
        public string text;
        public float characterSize = 1f;
    }
}
