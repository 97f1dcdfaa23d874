// Stand-in for the Unity engine (not Unity's code): cameras (plain pinhole projection), renderers,
// materials, meshes, lights, legacy particle emitters, LayerMask and the quality and render settings.
// Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>Vertical field of view in degrees.</summary>
        public float fieldOfView = 60f;
        public float[] layerCullDistances = new float[32];

        /// <summary>The first enabled camera tagged "MainCamera" on an active object.</summary>
        public static Camera main
        {
            get
            {
                return (Camera)Host.AllComponents().FirstOrDefault(c => c is Camera cam && cam.enabled && c.gameObject.tag == "MainCamera" && c.gameObject.activeInHierarchy);
            }
        }

        /// <summary>Screen pixels (y up) of a world point; z is its distance along the view.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            // Projects as a perspective camera that fills the whole screen, with aspect
            // Screen.width / Screen.height; Unity's version also honours the camera's viewport
            // rect and orthographic mode, which this stub does not have.
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float w = Screen.width, h = Screen.height;
            float halfHeight = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * p.z;
            return new Vector3((p.x / (halfHeight * w / h) + 1f) * 0.5f * w, (p.y / halfHeight + 1f) * 0.5f * h, p.z);
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors;
        readonly Dictionary<string, Vector2> offsets, scales;
        public Texture mainTexture;

        internal Material()
        {
            colors = new Dictionary<string, Color> { ["_Color"] = Color.white };
            offsets = new Dictionary<string, Vector2>();
            scales = new Dictionary<string, Vector2>();
        }
        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
            offsets = new Dictionary<string, Vector2>(source.offsets);
            scales = new Dictionary<string, Vector2>(source.scales);
            mainTexture = source.mainTexture;
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
        public Color GetColor(string propertyName) { colors.TryGetValue(propertyName, out Color c); return c; }

        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { offsets.TryGetValue(propertyName, out Vector2 v); return v; }
        public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
        public Vector2 GetTextureScale(string propertyName) { return scales.TryGetValue(propertyName, out Vector2 v) ? v : new Vector2(1f, 1f); }
    }

    public class Renderer : Component
    {
        Material materialValue;
        public bool enabled = true;

        /// <summary>This renderer's own material.</summary>
        public Material material
        {
            // Returns whatever was assigned, so one Material set on two renderers is shared and a
            // color change shows on both; Unity's getter clones a material that other renderers
            // use. With none assigned, a blank one with a white _Color is made.
            get { return materialValue ?? (materialValue = new Material()); }
            set { materialValue = value; }
        }

        internal override void ResetForClone(GameObject owner)
        {
            base.ResetForClone(owner);
            if (materialValue != null) materialValue = new Material(materialValue);
        }
    }

    public class MeshRenderer : Renderer { }

    public class Mesh : Object { }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Light : Behaviour
    {
        float intensityValue = 1f;
        /// <summary>Clamped to 0..8 as Unity does.</summary>
        public float intensity { get { return intensityValue; } set { intensityValue = Mathf.Clamp(value, 0f, 8f); } }
    }

    /// <summary>A legacy particle emitter: holds its particles; nothing is simulated.</summary>
    public class ParticleEmitter : Component
    {
        public bool emit = true;
        public float maxEnergy = 3f;
        public Particle[] particles = new Particle[0];
        public int particleCount { get { return particles.Length; } }
    }

    public struct Particle
    {
        public Vector3 position;
        public float energy;
    }

    public struct LayerMask
    {
        int mask;
        public static implicit operator int(LayerMask m) { return m.mask; }
        public static implicit operator LayerMask(int mask) { return new LayerMask { mask = mask }; }
    }

    public static class QualitySettings
    {
        public static int antiAliasing;
    }

    public static class RenderSettings
    {
        public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static Material skybox = new Material();
    }
}
