// Stand-in of the Unity engine (stubs/): EngineHost (frame loop, life cycle, coroutines, scenes), Time, Input, Screen, Application, Resources, Debug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        static readonly List<(string name, Action setup)> scenes = new List<(string, Action)>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Component> awakeQueue = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour mb, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(int index, bool additive, AsyncOperation op)> loads = new List<(int, bool, AsyncOperation)>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
        static bool inFrame, inEndOfFrame;

        public static bool IsLoading { get; private set; }
        public static List<Exception> Errors { get; } = new List<Exception>();
        public static bool QuitRequested { get; internal set; }
        public static string LastOpenedUrl { get; internal set; }
        public static event Action onUpdate;
        public static event Action onReset;

        public static IEnumerable<GameObject> Roots => objects.Where(g => g.transform.parentT == null && g.InScene).ToList();

        // ---- host API ----

        public static void RegisterScene(string name, Action setup) => scenes.Add((name, setup));

        public static void RegisterPrefab(string resourcePath, GameObject prefab)
        {
            prefab.transform.parent = null;
            ChangeActivation(prefab, () => prefab.template = true);
            prefabs[resourcePath.TrimStart('/')] = prefab;
        }

        public static GameObject CreatePrefab(string name) => new GameObject(name) { template = true };

        public static GameObject Find(string path) => Find(path, true);
        public static void SetLayerName(int layer, string name) => LayerMask.names[layer] = name;

        public static string Path(GameObject go)
        {
            string path = go.name;
            for (Transform t = go.transform.parentT; t != null; t = t.parentT)
            {
                path = t.go.name + "/" + path;
            }
            return path;
        }

        public static void Run(float seconds, float dt = 0.02f)
        {
            double end = Time.real + seconds - dt * 0.001;
            while (Time.real < end)
            {
                Step(dt);
            }
        }

        public static void Step(float dt = 0.02f)
        {
            inFrame = true;
            Time.BeginFrame(dt);
            Input.BeginFrame();
            StartPass();
            while (Time.NextFixedStep())
            {
                ForEachLive("FixedUpdate");
                RunCoroutines(typeof(WaitForFixedUpdate));
            }
            Time.inFixed = false;
            StartPass();
            ForEachLive("Update");
            RunCoroutines(null);
            RunInvokes();
            ForEachLive("LateUpdate");
            try
            {
                onUpdate?.Invoke();
            }
            catch (Exception e)
            {
                Report(e);
            }
            inEndOfFrame = true;
            RunCoroutines(typeof(WaitForEndOfFrame));
            inEndOfFrame = false;
            while (destroyQueue.Count > 0)
            {
                Object[] list = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in list)
                {
                    DestroyNow(o);
                }
            }
            inFrame = false;
            ProcessLoads();
        }

        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parentT == null)
                {
                    DestroyNow(go);
                }
            }
            objects.Clear();
            prefabs.Clear();
            scenes.Clear();
            destroyQueue.Clear();
            awakeQueue.Clear();
            coroutines.Clear();
            invokes.Clear();
            loads.Clear();
            Errors.Clear();
            IsLoading = inFrame = inEndOfFrame = false;
            QuitRequested = false;
            LastOpenedUrl = null;
            Time.Reset();
            Input.Reset();
            Screen.Reset();
            Application.Reset();
            LayerMask.Reset();
            onReset?.Invoke();
        }

        // ---- objects and life cycle ----

        internal static GameObject Find(string path, bool includeInactive)
        {
            if (!path.Contains('/'))
            {
                return objects.FirstOrDefault(g => g.name == path && g.InScene && (includeInactive || g.activeInHierarchy));
            }
            string[] parts = path.TrimStart('/').Split('/', 2);
            foreach (GameObject root in Roots)
            {
                if (root.name == parts[0])
                {
                    Transform t = parts.Length > 1 ? root.transform.Find(parts[1]) : root.transform;
                    if (t != null && (includeInactive || t.go.activeInHierarchy))
                    {
                        return t.go;
                    }
                }
            }
            return null;
        }

        internal static void Report(Exception e)
        {
            if (e is TargetInvocationException tie && tie.InnerException != null)
            {
                e = tie.InnerException;
            }
            Errors.Add(e);
            Debug.LogException(e);
        }

        // Methods of that name declared on the type or its bases (most-derived first), private ones included.
        static MethodInfo[] Methods(Type type, string name)
        {
            if (methodCache.TryGetValue((type, name), out MethodInfo[] found))
            {
                return found;
            }
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
                    {
                        list.Add(m);
                    }
                }
            }
            return methodCache[(type, name)] = list.ToArray();
        }

        static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                if (m.Invoke(mb, args) is IEnumerator routine)
                {
                    StartCoroutine(mb, routine);
                }
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        // life-cycle calls and Invoke: a method without parameters
        internal static void Call(MonoBehaviour mb, string method)
        {
            MethodInfo m = Methods(mb.GetType(), method).FirstOrDefault(x => x.GetParameters().Length == 0);
            if (m != null)
            {
                Invoke(mb, m, null);
            }
        }

        internal static void SendTo(MonoBehaviour mb, string method, object value)
        {
            MethodInfo[] all = Methods(mb.GetType(), method);
            MethodInfo none = all.FirstOrDefault(x => x.GetParameters().Length == 0);
            MethodInfo one = all.FirstOrDefault(x => x.GetParameters().Length == 1
                && (value == null || x.GetParameters()[0].ParameterType.IsInstanceOfType(value)));
            if (one != null && (value != null || none == null))
            {
                Type pt = one.GetParameters()[0].ParameterType;
                Invoke(mb, one, new[] { value ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) });
            }
            else if (none != null)
            {
                Invoke(mb, none, null);
            }
        }

        // The component's object became active (or the component was added to an active object).
        internal static void Activate(Component c)
        {
            if (IsLoading)
            {
                if (!c.queued)
                {
                    c.queued = true;
                    awakeQueue.Add(c);
                }
                return;
            }
            if (c.destroyed || !c.go.activeInHierarchy)
            {
                return;
            }
            if (!c.awoken)
            {
                c.awoken = true;
                c.Message("Awake");
            }
            if (c.IsOn && !c.live && !c.destroyed && c.go.activeInHierarchy)
            {
                c.live = true;
                c.Message("OnEnable");
            }
        }

        internal static void Deactivate(Component c)
        {
            if (c.live)
            {
                c.live = false;
                c.Message("OnDisable");
            }
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb, null);
            }
        }

        internal static void ActivateTree(GameObject root)
        {
            foreach (GameObject g in root.transform.Subtree())
            {
                if (g.activeInHierarchy)
                {
                    foreach (Component c in g.components.ToArray())
                    {
                        Activate(c);
                    }
                }
            }
        }

        // Runs a change of activeSelf, parent or template state, then wakes or disables what changed.
        internal static void ChangeActivation(GameObject go, Action change)
        {
            List<GameObject> tree = go.transform.Subtree();
            bool[] before = tree.Select(g => g.activeInHierarchy).ToArray();
            change();
            for (int i = 0; i < tree.Count; i++)
            {
                bool now = tree[i].activeInHierarchy;
                if (now == before[i])
                {
                    continue;
                }
                foreach (Component c in tree[i].components.ToArray())
                {
                    if (now)
                    {
                        Activate(c);
                    }
                    else
                    {
                        Deactivate(c);
                    }
                }
            }
        }

        static void FlushAwake()
        {
            Component[] list = awakeQueue.ToArray();
            awakeQueue.Clear();
            foreach (Component c in list)
            {
                c.queued = false;
                Activate(c);
            }
        }

        static List<MonoBehaviour> LiveScripts()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
            {
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour mb && mb.live)
                    {
                        list.Add(mb);
                    }
                }
            }
            return list;
        }

        static void StartPass()
        {
            foreach (MonoBehaviour mb in LiveScripts())
            {
                if (!mb.started && mb.live)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
        }

        static void ForEachLive(string method)
        {
            foreach (MonoBehaviour mb in LiveScripts())
            {
                if (mb.started && mb.live)
                {
                    Call(mb, method);
                }
            }
        }

        internal static void DestroyLater(Object o)
        {
            if (o && !destroyQueue.Contains(o))
            {
                destroyQueue.Add(o);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (!o)
            {
                return;
            }
            if (o is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + o.name + "'. Destroy the GameObject instead.");
            }
            else if (o is Component c)
            {
                EndComponent(c);
                c.go.components.Remove(c);
            }
            else if (o is GameObject go)
            {
                List<GameObject> tree = go.transform.Subtree();
                foreach (GameObject g in tree)
                {
                    foreach (Component k in g.components.ToArray())
                    {
                        Deactivate(k);
                    }
                }
                foreach (GameObject g in tree)
                {
                    foreach (Component k in g.components.ToArray())
                    {
                        EndComponent(k);
                    }
                    g.destroyed = true;
                }
                go.transform.parentT?.children.Remove(go.transform);
                go.transform.parentT = null;
                objects.RemoveAll(g => g.destroyed);
                foreach (string key in prefabs.Where(p => p.Value.destroyed).Select(p => p.Key).ToList())
                {
                    prefabs.Remove(key);
                }
            }
            else
            {
                o.destroyed = true;
            }
        }

        static void EndComponent(Component c)
        {
            Deactivate(c);
            if (c.awoken && !c.destroyed)
            {
                c.Message("OnDestroy");
            }
            if (c is MonoBehaviour mb)
            {
                CancelInvokes(mb);
            }
            c.destroyed = true;
        }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null)
            {
                return null;
            }
            if (!mb.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb, root = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb, IEnumerator routine)
        {
            foreach (Coroutine co in coroutines)
            {
                if (ReferenceEquals(co.owner, mb) && (routine == null || co.root == routine))
                {
                    co.done = true;
                }
            }
        }

        // Runs the coroutine until its next yield (or its end).
        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(e);
                    co.done = true;
                    break;
                }
                if (co.done)
                {
                    break;
                }
                if (!more)
                {
                    co.stack.Pop();
                    co.done = co.stack.Count == 0;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.wait = y;
                co.yieldFrame = Time.frameCount;
                co.yieldFixed = Time.fixedSteps;
                co.yieldAtEnd = inEndOfFrame;
                if (y is WaitForSeconds w)
                {
                    co.resumeAt = Time.now + w.seconds;
                }
                return;
            }
        }

        // phase: typeof(WaitForFixedUpdate), typeof(WaitForEndOfFrame), or null for the pass after Update.
        static void RunCoroutines(Type phase)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done)
                {
                    continue;
                }
                if (!co.owner || !co.owner.go.activeInHierarchy)
                {
                    co.done = true;
                    continue;
                }
                bool ready;
                switch (co.wait)
                {
                    case WaitForFixedUpdate _:
                        ready = phase == typeof(WaitForFixedUpdate) && Time.fixedSteps > co.yieldFixed;
                        break;
                    case WaitForEndOfFrame _:
                        ready = phase == typeof(WaitForEndOfFrame) && (co.yieldFrame < Time.frameCount || !co.yieldAtEnd);
                        break;
                    case WaitForSeconds _:
                        ready = phase == null && co.yieldFrame < Time.frameCount && Time.now >= co.resumeAt - 1e-6;
                        break;
                    case Coroutine other:
                        ready = phase == null && other.done;
                        break;
                    case AsyncOperation op:
                        ready = phase == null && op.isDone;
                        break;
                    default:
                        ready = phase == null && co.yieldFrame < Time.frameCount;
                        break;
                }
                if (ready)
                {
                    Advance(co);
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float time) => invokes.Add((mb, method, Time.now + time));
        internal static void CancelInvokes(MonoBehaviour mb) => invokes.RemoveAll(i => ReferenceEquals(i.mb, mb));

        static void RunInvokes()
        {
            foreach (var inv in invokes.ToArray())
            {
                if (Time.now >= inv.due - 1e-6 && invokes.Remove(inv) && inv.mb)
                {
                    Call(inv.mb, inv.method);
                }
            }
        }

        // ---- scenes and resources ----

        internal static void RequestLoad(string name, bool additive, AsyncOperation op)
        {
            int index = scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            RequestLoad(index, additive, op);
        }

        internal static void RequestLoad(int index, bool additive, AsyncOperation op)
        {
            if (index < 0 || index >= scenes.Count)
            {
                Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            loads.Add((index, additive, op));
            if (!inFrame && !IsLoading && op == null)
            {
                ProcessLoads();
            }
        }

        static void ProcessLoads()
        {
            while (loads.Count > 0)
            {
                var (index, additive, op) = loads[0];
                if (op != null && !op.allowSceneActivation)
                {
                    op.progress = 0.9f;
                    return;
                }
                loads.RemoveAt(0);
                if (!additive)
                {
                    foreach (GameObject root in Roots)
                    {
                        if (!root.keepOnLoad)
                        {
                            DestroyNow(root);
                        }
                    }
                    Application.loadedLevel = index;
                    Application.loadedLevelName = scenes[index].name;
                    Time.levelLoad = Time.now;
                }
                IsLoading = true;
                try
                {
                    scenes[index].setup();
                }
                catch (Exception e)
                {
                    Report(e);
                }
                finally
                {
                    IsLoading = false;
                }
                FlushAwake();
                if (op != null)
                {
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
        }

        internal static Object LoadResource(string path)
        {
            path = path.TrimStart('/');
            if (prefabs.TryGetValue(path, out GameObject prefab))
            {
                return prefab;
            }
            string full = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string dir = System.IO.Path.GetDirectoryName(full), file = System.IO.Path.GetFileName(full);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            string found = Directory.GetFiles(dir, file + ".*").OrderBy(f => f).FirstOrDefault();
            if (found == null && File.Exists(full))
            {
                found = full;
            }
            return found == null ? null : new TextAsset(File.ReadAllBytes(found)) { name = file };
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int yieldFrame;
        internal long yieldFixed;
        internal bool yieldAtEnd, done;
        internal double resumeAt;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Time
    {
        internal static double now, fixedNow, real, unscaled, levelLoad;
        internal static float scaledDelta, unscaledDelta, scale = 1f;
        internal static bool inFixed;
        internal static long fixedSteps;

        // inside FixedUpdate, time and deltaTime are the fixed ones (as Unity)
        public static float time => (float)(inFixed ? fixedNow : now);
        public static float deltaTime => inFixed ? fixedDeltaTime : scaledDelta;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime => (float)fixedNow;
        public static float realtimeSinceStartup => (float)real;
        public static float unscaledDeltaTime => unscaledDelta;
        public static float unscaledTime => (float)unscaled;
        public static int frameCount { get; private set; }
        public static float timeSinceLevelLoad => (float)(now - levelLoad);

        public static float timeScale
        {
            get => scale;
            set => scale = Math.Max(0f, value);
        }

        internal static void BeginFrame(float dt)
        {
            frameCount++;
            real += dt;
            unscaled += dt;
            unscaledDelta = dt;
            scaledDelta = dt * scale;
            now += scaledDelta;
        }

        internal static bool NextFixedStep()
        {
            if (scale > 0f && fixedDeltaTime > 0f && fixedNow + fixedDeltaTime <= now + 1e-6)
            {
                fixedNow += fixedDeltaTime;
                fixedSteps++;
                inFixed = true;
                return true;
            }
            inFixed = false;
            return false;
        }

        internal static void Reset()
        {
            now = fixedNow = real = unscaled = levelLoad = 0;
            scaledDelta = unscaledDelta = 0f;
            scale = 1f;
            fixedDeltaTime = 0.02f;
            fixedSteps = 0;
            frameCount = 0;
            inFixed = false;
        }
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303,
        LeftShift = 304,
        LeftControl = 306,
        Mouse0 = 323, Mouse1, Mouse2,
    }

    public enum IMECompositionMode
    {
        Auto,
        On,
        Off,
    }

    public static class Input
    {
        static readonly Dictionary<string, KeyCode> keyNames = new Dictionary<string, KeyCode>(StringComparer.OrdinalIgnoreCase)
        {
            ["space"] = KeyCode.Space, ["backspace"] = KeyCode.Backspace, ["tab"] = KeyCode.Tab, ["return"] = KeyCode.Return,
            ["escape"] = KeyCode.Escape, ["up"] = KeyCode.UpArrow, ["down"] = KeyCode.DownArrow, ["left"] = KeyCode.LeftArrow,
            ["right"] = KeyCode.RightArrow, ["left shift"] = KeyCode.LeftShift, ["right shift"] = KeyCode.RightShift,
            ["left ctrl"] = KeyCode.LeftControl, ["mouse 0"] = KeyCode.Mouse0, ["mouse 1"] = KeyCode.Mouse1, ["mouse 2"] = KeyCode.Mouse2,
        };
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> queued = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly bool[] mouseHeld = new bool[3], mouseSeen = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];

        static Input()
        {
            for (int i = 0; i < 26; i++)
            {
                keyNames[((char)('a' + i)).ToString()] = KeyCode.A + i;
            }
            for (int i = 0; i < 10; i++)
            {
                keyNames[i.ToString()] = KeyCode.Alpha0 + i;
            }
            for (int i = 1; i <= 12; i++)
            {
                keyNames["f" + i] = KeyCode.F1 + i - 1;
            }
        }

        public static Vector3 mousePosition { get; private set; }
        public static IMECompositionMode imeCompositionMode { get; set; }

        static KeyCode Key(string name) =>
            keyNames.TryGetValue(name, out KeyCode k) ? k : throw new ArgumentException("Input Key named: " + name + " is unknown");

        static int MouseIndex(KeyCode k) => k >= KeyCode.Mouse0 && k <= KeyCode.Mouse2 ? k - KeyCode.Mouse0 : -1;

        public static bool GetKeyDown(KeyCode key) => MouseIndex(key) >= 0 ? mouseDown[MouseIndex(key)] : down.Contains(key);
        public static bool GetKey(KeyCode key) => MouseIndex(key) >= 0 ? mouseHeld[MouseIndex(key)] : down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => MouseIndex(key) >= 0 ? mouseUp[MouseIndex(key)] : up.Contains(key);
        public static bool GetKeyDown(string name) => GetKeyDown(Key(name));
        public static bool GetKey(string name) => GetKey(Key(name));
        public static bool GetKeyUp(string name) => GetKeyUp(Key(name));
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);
        public static bool GetMouseButton(int button) => mouseHeld[button];
        public static bool GetMouseButtonDown(int button) => mouseDown[button];
        public static bool GetMouseButtonUp(int button) => mouseUp[button];

        // host side
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void PressKey(KeyCode key) => queued.Add(key);
        public static void SetMousePosition(Vector3 position) => mousePosition = position;
        public static void SetMouseButton(int button, bool pressed) => mouseHeld[button] = pressed;

        internal static void BeginFrame()
        {
            up = down;
            down = new HashSet<KeyCode>(queued);
            queued.Clear();
            for (int i = 0; i < 3; i++)
            {
                mouseDown[i] = mouseHeld[i] && !mouseSeen[i];
                mouseUp[i] = !mouseHeld[i] && mouseSeen[i];
                mouseSeen[i] = mouseHeld[i];
            }
        }

        internal static void Reset()
        {
            axes.Clear();
            queued.Clear();
            down = new HashSet<KeyCode>();
            up = new HashSet<KeyCode>();
            for (int i = 0; i < 3; i++)
            {
                mouseHeld[i] = mouseSeen[i] = mouseDown[i] = mouseUp[i] = false;
            }
            mousePosition = Vector3.zero;
            imeCompositionMode = IMECompositionMode.Auto;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        public static bool lockCursor { get; set; }
        public static bool showCursor { get; set; } = true;

        internal static void Reset()
        {
            width = 1024;
            height = 768;
            lockCursor = false;
            showCursor = true;
        }
    }

    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception,
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static LogCallback logCallback;
        static string persistentPath;

        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static bool isPlaying => true;
        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');

        public static string persistentDataPath
        {
            get
            {
                string path = persistentPath ?? System.IO.Path.Combine(AppContext.BaseDirectory, "PersistentData");
                Directory.CreateDirectory(path);
                return path;
            }
            set => persistentPath = value;
        }

        public static void LoadLevel(string name) => EngineHost.RequestLoad(name, false, null);
        public static void LoadLevel(int index) => EngineHost.RequestLoad(index, false, null);
        public static void LoadLevelAdditive(string name) => EngineHost.RequestLoad(name, true, null);
        public static void LoadLevelAdditive(int index) => EngineHost.RequestLoad(index, true, null);

        public static AsyncOperation LoadLevelAsync(string name)
        {
            var op = new AsyncOperation();
            EngineHost.RequestLoad(name, false, op);
            return op;
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            var op = new AsyncOperation();
            EngineHost.RequestLoad(index, false, op);
            return op;
        }

        public static void Quit() => EngineHost.QuitRequested = true;

        public static void OpenURL(string url)
        {
            EngineHost.LastOpenedUrl = url;
            Console.Out.WriteLine("OpenURL: " + url);
        }

        // there is no renderer: a blank placeholder image
        public static void CaptureScreenshot(string filename) =>
            File.WriteAllBytes(System.IO.Path.GetFullPath(filename), new Texture2D(1, 1).EncodeToPNG());

        public static void RegisterLogCallback(LogCallback handler) => logCallback = handler;

        internal static void Reset()
        {
            logCallback = null;
            persistentPath = null;
            loadedLevel = 0;
            loadedLevelName = "";
        }
    }

    public static class Resources
    {
        public static Object Load(string path) => EngineHost.LoadResource(path);
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object o = Load(path);
            if (o is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                return go.GetComponent(systemTypeInstance);
            }
            return systemTypeInstance.IsInstanceOfType(o) ? o : null;
        }
    }

    public static class Debug
    {
        public static bool isDebugBuild => true;

        public static void Log(object message, Object context = null) => Write(LogType.Log, "", Text(message), "");
        public static void LogWarning(object message, Object context = null) => Write(LogType.Warning, "[Warning] ", Text(message), "");
        public static void LogError(object message, Object context = null) => Write(LogType.Error, "[Error] ", Text(message), "");

        public static void LogException(Exception exception, Object context = null) =>
            Write(LogType.Exception, "[Exception] ", exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");

        static string Text(object message) => message == null ? "Null" : message.ToString();

        static void Write(LogType type, string prefix, string text, string stackTrace)
        {
            Console.Out.WriteLine(prefix + text);
            if (type == LogType.Exception && stackTrace != "")
            {
                Console.Out.WriteLine(stackTrace);
            }
            try
            {
                Application.logCallback?.Invoke(text, stackTrace, type);
            }
            catch (Exception)
            {
                // a failing log handler must not break the caller
            }
        }
    }
}
