// Stand-in for the Unity engine (not Unity's code): audio sources, clips and the listener (no sound:
// they record what plays), the legacy Animation with its states, and the Animator (records its
// parameters). Nothing is animated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>Seconds; set by whoever makes the clip (sounds are placeholders).</summary>
        public float length { get; set; }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake = true;
        public float time;
        float volumeValue = 1f, pitchValue = 1f, endsAt;
        bool playing, wasLive;

        public float volume { get { return volumeValue; } set { volumeValue = Mathf.Clamp01(value); } }
        /// <summary>Clamped to -3..3 as Unity does.</summary>
        public float pitch { get { return pitchValue; } set { pitchValue = Mathf.Clamp(value, -3f, 3f); } }

        /// <summary>True from Play until Stop, until the source is disabled, or until a clip that does
        /// not loop has run its length.</summary>
        public bool isPlaying
        {
            get
            {
                Follow();
                return playing && (loop || clip == null || clip.length <= 0f || Time.realtimeSinceStartup < endsAt);
            }
        }

        public void Play()
        {
            Follow();
            playing = true;
            endsAt = Time.realtimeSinceStartup + (clip == null ? 0f : clip.length);
        }

        public void Stop() { Follow(); playing = false; }

        // Looked at whenever the source is used: it stops while disabled or inactive, and one with
        // playOnAwake and a clip starts when it becomes live.
        void Follow()
        {
            bool live = awoken && !destroyed && enabled && gameObject.activeInHierarchy;
            if (live && !wasLive && playOnAwake && clip != null) { wasLive = true; Play(); }
            if (!live) playing = false;
            wasLive = live;
        }

        internal override void ResetForClone(GameObject owner) { base.ResetForClone(owner); playing = wasLive = false; }
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

    public class AnimationState
    {
        public string name;
        public int layer;
        public WrapMode wrapMode;
    }

    /// <summary>The legacy Animation: records which animation plays.</summary>
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        public WrapMode wrapMode;

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name };
                return s;
            }
        }

        public bool isPlaying { get { return playing != null; } }
        public bool IsPlaying(string name) { return playing == name; }
        /// <summary>Plays the default animation (recorded as "").</summary>
        public bool Play() { playing = ""; return true; }
        public bool Play(string animation) { playing = animation; return true; }
        public void Stop() { playing = null; }
        public void Stop(string name) { if (playing == name) playing = null; }

        internal override void ResetForClone(GameObject owner)
        {
            base.ResetForClone(owner);
            states = states.ToDictionary(kv => kv.Key, kv => new AnimationState { name = kv.Value.name, layer = kv.Value.layer, wrapMode = kv.Value.wrapMode });
        }
    }

    /// <summary>Records the parameters set on it.</summary>
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bools.TryGetValue(name, out bool v); return v; }

        internal override void ResetForClone(GameObject owner) { base.ResetForClone(owner); bools = new Dictionary<string, bool>(bools); }
    }
}
