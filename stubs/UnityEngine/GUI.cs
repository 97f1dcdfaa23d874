// Stand-in for the Unity engine (not Unity's code): the immediate-mode GUI (GUI, GUIUtility, GUIStyle,
// GUIContent, GUISkin, ScaleMode) and the recorder of "the screen". Nothing is drawn: each draw is kept as
// a ScreenItem with its rect in screen pixels (y up, as Unity's screen space and the host's taps).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScaleMode { StretchToFill = 0, ScaleToFit = 2 }

    public class GUIContent
    {
        public string text;
        public static GUIContent none { get { return new GUIContent(""); } }
        public GUIContent(string text) { this.text = text; }
    }

    public class RectOffset
    {
        public int left, right, top, bottom;
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public Font font;
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), onHover = new GUIStyleState();
        public RectOffset padding = new RectOffset();
    }

    public class GUISkin : Object { }

    public static class GUI
    {
        public static GUISkin skin;
        public static Color color = Color.white;
        public static int depth;
        public static Matrix4x4 matrix = Matrix4x4.identity;

        internal static void BeginFrame() { matrix = Matrix4x4.identity; color = Color.white; }
        internal static void Reset() { BeginFrame(); skin = null; depth = 0; }

        public static void Label(Rect position, string text) { Draw("Label", position, text, null); }
        public static void Box(Rect position, GUIContent content) { Draw("Box", position, content.text, null); }
        public static void DrawTexture(Rect position, Texture image) { Draw("DrawTexture", position, null, image); }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            Draw("DrawTexture", position, null, image);
        }

        /// <summary>True when the frame's click, taken into GUI space through the inverse of the matrix, lies in the rect.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Draw("Button", position, text, null);
            if (Host.input.click == null) return false;
            Vector2 c = Host.input.click.Value;
            return position.Contains(matrix.inverse.MultiplyPoint(new Vector3(c.x, Screen.height - c.y, 0f)));
        }

        /// <summary>Records a draw: the rect's corners through the matrix, their bounds flipped to screen pixels.</summary>
        static void Draw(string kind, Rect r, string text, Texture image)
        {
            float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
            foreach (Vector3 corner in new[] { new Vector3(r.xMin, r.yMin, 0f), new Vector3(r.xMax, r.yMin, 0f), new Vector3(r.xMin, r.yMax, 0f), new Vector3(r.xMax, r.yMax, 0f) })
            {
                Vector3 p = matrix.MultiplyPoint(corner);
                x0 = Mathf.Min(x0, p.x); x1 = Mathf.Max(x1, p.x); y0 = Mathf.Min(y0, p.y); y1 = Mathf.Max(y1, p.y);
            }
            Host.drawing.Add(new ScreenItem
            {
                kind = kind, text = text, texture = image != null ? image.name : null,
                rect = new Rect(x0, Screen.height - y1, x1 - x0, y1 - y0)
            });
        }
    }

    public static class GUIUtility
    {
        /// <summary>Rotates the GUI matrix by `angle` degrees around the GUI point `pivot`.</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivot)
        {
            GUI.matrix = Matrix4x4.TRS(pivot, Quaternion.Euler(0f, 0f, angle), Vector3.one)
                * Matrix4x4.TRS(-(Vector3)pivot, Quaternion.identity, Vector3.one) * GUI.matrix;
        }
    }

    /// <summary>Host side, not Unity API: lists the scene's screen elements each frame.</summary>
    internal static class GUIRecorder
    {
        /// <summary>Adds each enabled GUITexture/GUIText and each TextMesh of an active object.</summary>
        internal static void RecordSceneGUI(List<ScreenItem> drawing)
        {
            foreach (Component c in Host.AllComponents())
            {
                if (!c.gameObject.activeInHierarchy || (c is Behaviour b && !b.enabled)) continue;
                var item = new ScreenItem { owner = c.gameObject.name };
                if (c is GUITexture gt) { item.kind = "GUITexture"; item.rect = gt.ScreenRect(); item.texture = gt.texture != null ? gt.texture.name : null; }
                else if (c is GUIText text) { item.kind = "GUIText"; item.rect = text.ScreenRect(); item.text = text.text; }
                else if (c is TextMesh mesh && (c.renderer == null || c.renderer.enabled)) { item.kind = "TextMesh"; item.text = mesh.text; }
                else continue;
                drawing.Add(item);
            }
        }
    }
}
