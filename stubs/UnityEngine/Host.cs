// Stand-in for the Unity engine (not Unity's code): the player loop. Host is not Unity API: it is the
// host program's and the tests' side of the stand-in (run a frame, screen, device, input, scenes,
// the screen list, the log and the opened URLs, reset between tests).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class ScreenItem
    {
        public string kind, text, texture, owner;
        public Rect rect;
        public override string ToString()
        {
            return kind + " " + owner + " [" + rect.x + "," + rect.y + " " + rect.width + "x" + rect.height + "] "
                + (text != null ? "\"" + text + "\"" : "") + (texture != null ? " tex:" + texture : "");
        }
    }

    internal class FrameInput
    {
        public Touch[] touches = new Touch[0];
        public bool mouseDown, mouseHeld, mouseUp;
        public Vector3 mousePosition;
        public KeyCode key = KeyCode.None;
        public Vector2? click;
    }

    internal class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator body;
        public string method;
        public Coroutine handle;
        public object wait;
        public float resumeAt;
    }

    internal class Invocation
    {
        public MonoBehaviour owner;
        public string method;
        public float at;
    }

    public static class Host
    {
        public const float FrameTime = 1f / 60f;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> components = new List<Component>();
        static List<Behaviour> pendingAwake;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly Queue<FrameInput> inputQueue = new Queue<FrameInput>();
        internal static FrameInput input = new FrameInput();
        static float fixedAccumulator;
        internal static string pendingLevel;
        internal static AsyncOperation pendingOperation;

        /// <summary>Scene builders by level name: each creates that level's objects.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>What was shown in the last frame: GUITextures, GUITexts, TextMeshes and GUI draws.</summary>
        public static List<ScreenItem> Screen = new List<ScreenItem>();
        internal static List<ScreenItem> drawing = new List<ScreenItem>();
        public static readonly List<string> Log = new List<string>();
        public static readonly List<string> OpenedUrls = new List<string>();
        public static bool QuitRequested;
        public static bool Quiet;
        /// <summary>Raised each frame a touch moves: position and delta.</summary>
        public static event Action<Vector2, Vector2> Dragged;

        // ---- world ----
        internal static void Register(GameObject go) { objects.Add(go); }
        internal static IEnumerable<GameObject> AllObjects() { return objects.Where(g => !g.destroyed).ToList(); }
        internal static IEnumerable<Component> AllComponents() { return components.Where(c => !c.destroyed).ToList(); }

        internal static void Added(Component c)
        {
            components.Add(c);
            if (!(c is Behaviour b)) return;
            if (pendingAwake != null) pendingAwake.Add(b);
            else if (c.gameObject.activeInHierarchy) Awaken(b);
        }

        /// <summary>Creates objects as a scene does: Awake runs after all of them exist with their fields set.</summary>
        public static void Build(Action build)
        {
            List<Behaviour> outer = pendingAwake;
            pendingAwake = new List<Behaviour>();
            List<Behaviour> mine = pendingAwake;
            try { build(); }
            finally { pendingAwake = outer; }
            foreach (Behaviour b in mine)
                if (!b.destroyed && b.gameObject.activeInHierarchy && !b.awoken) Awaken(b);
        }

        static void Awaken(Behaviour b)
        {
            b.awoken = true;
            if (b is MonoBehaviour) CallMessage(b, "Awake");
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) CallMessage(b, "OnEnable");
        }

        internal static List<KeyValuePair<Behaviour, bool>> ActiveStates(GameObject go)
        {
            return go.transform.SelfAndDescendants().SelectMany(t => t.gameObject.components.OfType<Behaviour>())
                .Select(b => new KeyValuePair<Behaviour, bool>(b, b.gameObject.activeInHierarchy)).ToList();
        }

        internal static void ActivationChanged(List<KeyValuePair<Behaviour, bool>> before)
        {
            foreach (var kv in before)
            {
                Behaviour b = kv.Key;
                bool now = b.gameObject.activeInHierarchy;
                if (b.destroyed || now == kv.Value) continue;
                if (now)
                {
                    if (pendingAwake != null && pendingAwake.Contains(b)) continue;
                    if (!b.awoken) Awaken(b);
                    else if (b.enabled) CallMessage(b, "OnEnable");
                }
                else
                {
                    if (b.awoken && b.enabled) CallMessage(b, "OnDisable");
                    StopCoroutines(b);
                }
            }
        }

        internal static void ScheduleDestroy(Object obj, float at) { destroys.Add(new KeyValuePair<Object, float>(obj, at)); }

        // ---- messages ----
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
                if (found != null) break;
            }
            return methods[(type, name)] = found;
        }

        /// <summary>Calls a message if the behaviour has it; an IEnumerator one runs as a coroutine.</summary>
        internal static bool CallMessage(Behaviour b, string name, object arg = null)
        {
            if (!(b is MonoBehaviour mb)) return false;
            MethodInfo m = FindMethod(b.GetType(), name);
            if (m == null) return false;
            try
            {
                ParameterInfo[] ps = m.GetParameters();
                object result = m.Invoke(b, ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
                if (result is IEnumerator e) StartCoroutine(mb, e, name);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
            return true;
        }

        internal static bool Call(MonoBehaviour b, string name, object arg) { return CallMessage(b, name, arg); }

        static List<Behaviour> Live()
        {
            return components.OfType<Behaviour>().Where(b => !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy).ToList();
        }

        static void Broadcast(string name)
        {
            // Behaviours get the message in the order their components were added to the host's
            // list; in Unity the order between scripts follows the Script Execution Order settings
            // and is otherwise not defined. Ones disabled, deactivated or destroyed earlier in the
            // same pass are skipped.
            foreach (Behaviour b in Live())
                if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) CallMessage(b, name);
        }

        // ---- coroutines and invokes ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body, string method)
        {
            if (body == null) return null;
            var r = new Routine { owner = owner, body = body, method = method, handle = new Coroutine() };
            routines.Add(r);
            Step(r);
            return r.handle;
        }

        static void Step(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception ex) { Debug.LogException(ex); more = false; }
            if (!more) { Finish(r); return; }
            object w = r.body.Current;
            if (w is IEnumerator nested && !(w is Routine)) w = StartCoroutine(r.owner, nested, null);
            r.wait = w;
            if (w is WaitForSeconds s) r.resumeAt = Time.time + s.seconds;
        }

        static void Finish(Routine r) { r.handle.done = true; routines.Remove(r); }

        static bool Ready(Routine r, string phase)
        {
            object w = r.wait;
            if (w is WaitForFixedUpdate) return phase == "fixed";
            if (w is WaitForEndOfFrame) return phase == "end";
            if (phase != "update") return false;
            if (w is WaitForSeconds) return Time.time >= r.resumeAt;
            if (w is Coroutine c) return c.done;
            if (w is AsyncOperation op) return op.isDone;
            return true;
        }

        static void RunRoutines(string phase)
        {
            foreach (Routine r in routines.ToList())
            {
                if (!routines.Contains(r)) continue;
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { Finish(r); continue; }
                if (Ready(r, phase)) Step(r);
            }
        }

        internal static void StopCoroutines(Component owner)
        {
            foreach (Routine r in routines.Where(r => r.owner == (object)owner).ToList()) Finish(r);
            invocations.RemoveAll(i => i.owner == (object)owner && owner.destroyed);
        }
        internal static void StopCoroutines(MonoBehaviour owner, string method)
        {
            foreach (Routine r in routines.Where(r => r.owner == owner && r.method == method).ToList()) Finish(r);
        }
        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator body)
        {
            foreach (Routine r in routines.Where(r => r.owner == owner && r.body == body).ToList()) Finish(r);
        }
        internal static void StopCoroutines(MonoBehaviour owner, Coroutine handle)
        {
            foreach (Routine r in routines.Where(r => r.owner == owner && r.handle == handle).ToList()) Finish(r);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            invocations.Add(new Invocation { owner = owner, method = method, at = Time.time + delay });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invocations.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invocations.Where(i => Time.time >= i.at).ToList())
            {
                if (i.owner.destroyed) { invocations.Remove(i); continue; }
                if (!i.owner.gameObject.activeInHierarchy) continue;
                invocations.Remove(i);
                CallMessage(i.owner, i.method);
            }
        }

        // ---- the frame ----
        /// <summary>Runs one frame of the player loop.</summary>
        public static void Frame()
        {
            input = inputQueue.Count > 0 ? inputQueue.Dequeue() : new FrameInput { mousePosition = input.mousePosition };
            foreach (Touch t in input.touches)
                if (t.phase == TouchPhase.Moved) Dragged?.Invoke(t.position, t.deltaPosition);

            // Each frame advances game time by the constant FrameTime of 1/60 s; in Unity a
            // frame's length follows the real time that elapsed.
            Time.BeginFrame(FrameTime);
            RunStarts();
            fixedAccumulator += Time.deltaTime;
            while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                Broadcast("FixedUpdate");
                Physics.Simulate(Time.fixedDeltaTime);
                Time.inFixedStep = false;
                RunRoutines("fixed");
            }
            RunStarts();
            Broadcast("Update");
            RunInvokes();
            RunRoutines("update");
            Broadcast("LateUpdate");

            drawing = new List<ScreenItem>();
            GUIRecorder.RecordSceneGUI(drawing);
            GUI.BeginFrame();
            // OnGUI runs once per frame here, and buttons see only the frame's click in
            // Host.input; Unity calls OnGUI several times a frame, once for each GUI event such as
            // layout, repaint and input.
            foreach (Behaviour b in Live())
                if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) CallMessage(b, "OnGUI");
            Screen = drawing;
            RunRoutines("end");
            EndFrame();
        }

        public static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }
        public static void RunSeconds(float seconds) { Run((int)Math.Ceiling(seconds / FrameTime)); }

        static void RunStarts()
        {
            foreach (Behaviour b in Live())
                if (!b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    CallMessage(b, "Start");
                }
        }

        static void EndFrame()
        {
            // Scheduled destroys whose time has come are carried out only here, after OnGUI and
            // end-of-frame coroutines, so the object still gets LateUpdate and is recorded on
            // Screen that frame; Unity destroys objects after the Update loop and before
            // rendering.
            foreach (var kv in destroys.Where(d => Time.time >= d.Value).ToList())
            {
                destroys.Remove(kv);
                kv.Key.DestroyNow();
            }
            if (pendingLevel != null) SwitchLevel();
            objects.RemoveAll(g => g.destroyed);
            components.RemoveAll(c => c.destroyed);
        }

        static void SwitchLevel()
        {
            string level = pendingLevel;
            AsyncOperation op = pendingOperation;
            pendingLevel = null;
            pendingOperation = null;
            foreach (GameObject g in objects.Where(g => !g.destroyed && g.transform.parent == null && !g.keep).ToList()) g.DestroyNow();
            destroys.Clear();
            objects.RemoveAll(g => g.destroyed);
            components.RemoveAll(c => c.destroyed);
            Application.loadedLevelName = level;
            Time.levelLoadTime = Time.time;
            if (Scenes.TryGetValue(level, out Action build)) Build(build);
            else Debug.LogError("Level '" + level + "' couldn't be loaded");
            // The operation finishes at the end of the frame in which the level was requested,
            // with progress going straight to 1; Unity's asynchronous load runs over later frames,
            // with progress rising as it goes.
            if (op != null) { op.isDone = true; op.progress = 1f; }
        }

        /// <summary>Loads a level at once (the host's start and the tests).</summary>
        public static void LoadLevel(string name)
        {
            pendingLevel = name;
            SwitchLevel();
        }

        // ---- device and input for the next frames ----
        public static void SetScreen(int width, int height) { UnityEngine.Screen.width = width; UnityEngine.Screen.height = height; }
        public static void SetGeneration(iPhoneGeneration generation) { iPhoneSettings.generation = generation; }
        public static void Tilt(Vector3 acceleration) { Input.accelerationValue = acceleration; }
        public static void Key(KeyCode key) { inputQueue.Enqueue(new FrameInput { key = key, mousePosition = input.mousePosition }); }

        static Touch MakeTouch(Vector2 p, Vector2 d, TouchPhase phase)
        {
            return new Touch { position = p, deltaPosition = d, phase = phase, fingerId = 0, tapCount = 1, deltaTime = FrameTime };
        }

        /// <summary>A finger down at a screen pixel (y up, as Unity's input) for `frames` frames, then up.</summary>
        public static void Press(float x, float y, int frames = 1)
        {
            var p = new Vector2(x, y);
            inputQueue.Enqueue(new FrameInput { touches = new[] { MakeTouch(p, Vector2.zero, TouchPhase.Began) }, mouseDown = true, mouseHeld = true, mousePosition = p, click = p });
            for (int i = 1; i < frames; i++)
                inputQueue.Enqueue(new FrameInput { touches = new[] { MakeTouch(p, Vector2.zero, TouchPhase.Stationary) }, mouseHeld = true, mousePosition = p });
            inputQueue.Enqueue(new FrameInput { touches = new[] { MakeTouch(p, Vector2.zero, TouchPhase.Ended) }, mouseUp = true, mousePosition = p });
        }

        public static void Tap(float x, float y) { Press(x, y, 1); }

        /// <summary>A drag from one screen pixel to another over `steps` frames of movement.</summary>
        public static void Drag(float x1, float y1, float x2, float y2, int steps = 5)
        {
            var from = new Vector2(x1, y1);
            var step = (new Vector2(x2, y2) - from) / steps;
            inputQueue.Enqueue(new FrameInput { touches = new[] { MakeTouch(from, Vector2.zero, TouchPhase.Began) }, mouseDown = true, mouseHeld = true, mousePosition = from, click = from });
            for (int i = 1; i <= steps; i++)
            {
                Vector2 p = from + step * i;
                inputQueue.Enqueue(new FrameInput { touches = new[] { MakeTouch(p, step, TouchPhase.Moved) }, mouseHeld = true, mousePosition = p });
            }
            Vector2 end = from + step * steps;
            inputQueue.Enqueue(new FrameInput { touches = new[] { MakeTouch(end, Vector2.zero, TouchPhase.Ended) }, mouseUp = true, mousePosition = end });
        }

        /// <summary>Clears the world and the engine's state between tests.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) g.destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            objects.Clear(); components.Clear(); routines.Clear(); invocations.Clear(); destroys.Clear();
            inputQueue.Clear(); input = new FrameInput();
            pendingAwake = null; pendingLevel = null; pendingOperation = null; fixedAccumulator = 0;
            Scenes.Clear(); Screen = new List<ScreenItem>(); Log.Clear(); OpenedUrls.Clear(); QuitRequested = false;
            Time.Reset(); Input.accelerationValue = new Vector3(0, 0, -1f);
            PlayerPrefs.DeleteAll();
            Application.loadedLevelName = "";
            Physics.gravity = new Vector3(0, -9.81f, 0);
            Physics.ignoredLayers.Clear();
            AudioListener.pause = false; AudioListener.volume = 1f;
            GUI.Reset();
        }

        internal static void Write(string line)
        {
            Log.Add(line);
            if (!Quiet) Console.WriteLine(line);
        }
    }
}
