// Stand-in of the Unity engine (stubs/): EngineHost (frame loop, life cycle, coroutines, scenes), Time, Input, Screen, Application, Resources, Debug.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Drives scripts for the host. Each Step advances Time by a given dt and then calls, by
    /// reflection, Start, any due FixedUpdate steps, Start again for scripts that became live
    /// meanwhile, Update, coroutines, due Invoke calls and LateUpdate. It then destroys queued
    /// objects and runs requested scene loads. Exceptions thrown by callbacks are logged and
    /// gathered in Errors so the frame goes on, and Reset restores the state of EngineHost, Time,
    /// Input, Screen and Application.
    /// </summary>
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
        static bool inFrame;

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

        // an active object on the path where there is one (siblings may share a name), else the first
        public static GameObject Find(string path) => objects.FirstOrDefault(g => g.activeInHierarchy && Path(g) == path) ?? Find(path, true);

        public static string Path(GameObject go) => go.transform.parentT == null ? go.name : Path(go.transform.parentT.go) + "/" + go.name;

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
            ForEachLive("Start");
            while (Time.NextFixedStep())
            {
                ForEachLive("FixedUpdate");
            }
            Time.inFixed = false;
            ForEachLive("Start");
            ForEachLive("Update");
            RunCoroutines();
            RunInvokes();
            ForEachLive("LateUpdate");
            Guard(() => onUpdate?.Invoke());
            while (destroyQueue.Count > 0)
            {
                Object o = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                DestroyNow(o);
            }
            inFrame = false;
            ProcessLoads();
        }

        public static void Reset()
        {
            objects.Where(g => g.transform.parentT == null).ToList().ForEach(DestroyNow);
            foreach (IList list in new IList[] { objects, scenes, destroyQueue, awakeQueue, coroutines, invokes, loads, Errors })
            {
                list.Clear();
            }
            prefabs.Clear();
            IsLoading = inFrame = false;
            QuitRequested = false;
            LastOpenedUrl = null;
            Time.Reset();
            Input.Reset();
            Screen.Reset();
            Application.Reset();
            onReset?.Invoke();
        }

        // ---- objects and life cycle ----

        // a name anywhere, or a path from a root ("UI/Hud/labelGold")
        internal static GameObject Find(string path, bool includeInactive)
        {
            string[] parts = path.TrimStart('/').Split('/', 2);
            IEnumerable<GameObject> found = path.Contains('/')
                ? Roots.Where(r => r.name == parts[0]).Select(r => parts.Length > 1 ? r.transform.Find(parts[1])?.go : r)
                : objects.Where(g => g.name == path && g.InScene);
            return found.FirstOrDefault(g => g != null && (includeInactive || g.activeInHierarchy));
        }

        // runs a script callback: an exception is logged and collected, and the frame goes on
        static bool Guard(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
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
                list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1));
            }
            return methodCache[(type, name)] = list.ToArray();
        }

        static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args) => Guard(() => m.Invoke(mb, args));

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
            if (IsLoading && !c.queued)
            {
                c.queued = true;
                awakeQueue.Add(c);
            }
            if (IsLoading || c.destroyed || !c.go.activeInHierarchy)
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
            StopCoroutines(c as MonoBehaviour);
        }

        internal static void ActivateTree(GameObject root) => root.transform.Subtree().SelectMany(g => g.components).ToList().ForEach(Activate);

        // Runs a change of activeSelf, parent or template state, then wakes or disables what changed.
        internal static void ChangeActivation(GameObject go, Action change)
        {
            List<GameObject> tree = go.transform.Subtree();
            bool[] before = tree.Select(g => g.activeInHierarchy).ToArray();
            change();
            for (int i = 0; i < tree.Count; i++)
            {
                bool now = tree[i].activeInHierarchy;
                if (now != before[i])
                {
                    tree[i].components.ToList().ForEach(now ? Activate : Deactivate);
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

        static List<MonoBehaviour> LiveScripts() => objects.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(mb => mb.live).ToList();

        // "Start" goes once to each live script not started yet; other methods only to started ones
        static void ForEachLive(string method)
        {
            foreach (MonoBehaviour mb in LiveScripts())
            {
                if (mb.live && mb.started == (method != "Start"))
                {
                    mb.started = true;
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
                tree.SelectMany(g => g.components).ToList().ForEach(Deactivate);
                tree.SelectMany(g => g.components).ToList().ForEach(EndComponent);
                tree.ForEach(g => g.destroyed = true);
                go.transform.parentT?.children.Remove(go.transform);
                go.transform.parentT = null;
                objects.RemoveAll(g => g.destroyed);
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
            var co = new Coroutine { owner = mb, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb) => coroutines.Where(co => ReferenceEquals(co.owner, mb)).ToList().ForEach(co => co.done = true);

        // Runs the coroutine until its next yield (or its end).
        static void Advance(Coroutine co)
        {
            bool more = false;
            if (!Guard(() => more = co.routine.MoveNext()) || !more)
            {
                co.done = true;
            }
            else if (!co.done)
            {
                co.yieldFrame = Time.frameCount;
                // Any yielded value other than WaitForSeconds, including a Coroutine or an
                // AsyncOperation, resumes a frame later here, whereas Unity waits for that
                // coroutine or load to finish.
                co.resumeAt = Time.now + (co.routine.Current is WaitForSeconds w ? w.seconds : 0f);
            }
        }

        // the pass after Update: a coroutine goes on a frame after its yield, a WaitForSeconds once its time is up
        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                co.done |= !co.owner || !co.owner.go.activeInHierarchy;
                if (!co.done && co.yieldFrame < Time.frameCount && Time.now >= co.resumeAt - 1e-6)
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

        // loads at the end of the frame when asked during one, else at once (an async load always waits for a frame end)
        internal static AsyncOperation RequestLoad(string name, bool additive, AsyncOperation op)
        {
            int index = scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return op;
            }
            loads.Add((index, additive, op));
            if (!inFrame && !IsLoading && op == null)
            {
                ProcessLoads();
            }
            return op;
        }

        static void ProcessLoads()
        {
            while (loads.Count > 0)
            {
                var (index, additive, op) = loads[0];
                loads.RemoveAt(0);
                if (!additive)
                {
                    Roots.Where(r => !r.keepOnLoad).ToList().ForEach(DestroyNow);
                    Application.loadedLevelName = scenes[index].name;
                }
                IsLoading = true;
                Guard(scenes[index].setup);
                IsLoading = false;
                FlushAwake();
                if (op != null)
                {
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
        }

        /// <summary>
        /// Looks first at registered prefabs, then at files in a Resources folder beside the
        /// program. A .png becomes a Texture2D that holds only its width and height, with no pixels
        /// read, and any other file becomes a TextAsset, unlike Unity, which imports each asset by
        /// its type.
        /// </summary>
        internal static Object LoadResource(string path)
        {
            path = path.TrimStart('/');
            if (prefabs.TryGetValue(path, out GameObject prefab) && prefab)
            {
                return prefab;
            }
            string full = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string dir = System.IO.Path.GetDirectoryName(full), file = System.IO.Path.GetFileName(full);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            string found = Directory.GetFiles(dir, file + ".*").Where(f => !f.EndsWith(".meta")).OrderBy(f => f).Append(full).FirstOrDefault(File.Exists);
            if (found == null)
            {
                return null;
            }
            byte[] data = File.ReadAllBytes(found);
            // an image is a texture; a PNG holds its width and height at bytes 16 and 20
            return found.EndsWith(".png") ? new Texture2D(BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20))) { name = file }
                : new TextAsset(data) { name = file };
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int yieldFrame;
        internal bool done;
        internal double resumeAt;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public static class Time
    {
        internal static double now, fixedNow, real;
        internal static float scaledDelta, unscaledDelta, scale = 1f;
        internal static bool inFixed;

        // inside FixedUpdate, time and deltaTime are the fixed ones (as Unity)
        public static float time => (float)(inFixed ? fixedNow : now);
        public static float deltaTime => inFixed ? fixedDeltaTime : scaledDelta;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// This advances by the dt given to each Step, not by wall-clock time as in Unity.
        /// </summary>
        public static float realtimeSinceStartup => (float)real;
        public static float unscaledDeltaTime => unscaledDelta;
        public static int frameCount { get; private set; }

        public static float timeScale { get => scale; set => scale = Math.Max(0f, value); }

        internal static void BeginFrame(float dt)
        {
            frameCount++;
            real += dt;
            unscaledDelta = dt;
            scaledDelta = dt * scale;
            now += scaledDelta;
        }

        /// <summary>
        /// Catch-up fixed steps run until fixed time reaches scaled time, with no cap, whereas
        /// Unity limits them per frame through Time.maximumDeltaTime.
        /// </summary>
        internal static bool NextFixedStep()
        {
            if (scale > 0f && fixedDeltaTime > 0f && fixedNow + fixedDeltaTime <= now + 1e-6)
            {
                fixedNow += fixedDeltaTime;
                inFixed = true;
                return true;
            }
            inFixed = false;
            return false;
        }

        internal static void Reset()
        {
            now = fixedNow = real = frameCount = 0;
            scaledDelta = unscaledDelta = 0f;
            scale = 1f;
            fixedDeltaTime = 0.02f;
            inFixed = false;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift = 304, LeftControl = 306,
        Mouse0 = 323, Mouse1, Mouse2,
    }

    public enum IMECompositionMode { Auto, On, Off }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> queued = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static IMECompositionMode imeCompositionMode { get; set; }

        // a key pressed by the host is down for the next frame
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        /// <summary>
        /// Names are read as KeyCode enum names, ignoring case, so Unity's key names such as "up"
        /// or "left shift" throw here.
        /// </summary>
        public static bool GetKeyDown(string name) =>
            GetKeyDown(Enum.TryParse(name, true, out KeyCode k) ? k : throw new ArgumentException("Input Key named: " + name + " is unknown"));
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;

        // host side
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void PressKey(KeyCode key) => queued.Add(key);

        internal static void BeginFrame()
        {
            down = new HashSet<KeyCode>(queued);
            queued.Clear();
        }

        internal static void Reset()
        {
            axes.Clear();
            queued.Clear();
            down = new HashSet<KeyCode>();
            imeCompositionMode = IMECompositionMode.Auto;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
        /// <summary>
        /// This is always the window size at 60 Hz, while Unity reports the monitor's resolution.
        /// </summary>
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        public static bool lockCursor { get; set; }

        internal static void Reset() => (width, height, lockCursor) = (1024, 768, false);
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static LogCallback logCallback;
        static string persistentPath;

        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>
        /// This is settable here and created on read, under the application's base directory unless
        /// set, while Unity's is read-only.
        /// </summary>
        public static string persistentDataPath
        {
            get => Directory.CreateDirectory(persistentPath ?? System.IO.Path.Combine(AppContext.BaseDirectory, "PersistentData")).FullName;
            set => persistentPath = value;
        }

        public static void LoadLevel(string name) => EngineHost.RequestLoad(name, false, null);
        public static void LoadLevelAdditive(string name) => EngineHost.RequestLoad(name, true, null);

        /// <summary>
        /// Progress goes straight from 0 to 1 once the scene's setup has run at the end of a Step,
        /// while Unity raises it as the scene loads in the background.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(string name) => EngineHost.RequestLoad(name, false, new AsyncOperation());

        /// <summary>
        /// This only sets EngineHost.QuitRequested, while Unity closes the player.
        /// </summary>
        public static void Quit() => EngineHost.QuitRequested = true;

        /// <summary>
        /// This records the address and prints it, while Unity opens it with the system's handler.
        /// </summary>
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
            loadedLevelName = "";
        }
    }

    public static class Resources
    {
        public static Object Load(string path) => EngineHost.LoadResource(path);
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        // a prefab also answers for one of its components
        public static Object Load(string path, Type systemTypeInstance) => Load(path) is Object o
            ? (o is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance) ? go.GetComponent(systemTypeInstance)
                : systemTypeInstance.IsInstanceOfType(o) ? o : null) : null;
    }

    public static class Debug
    {
        /// <summary>
        /// The context object is ignored, while in Unity it selects that object in the editor when
        /// the message is clicked.
        /// </summary>
        public static void Log(object message, Object context = null) => Write(LogType.Log, "", Text(message), "");
        public static void LogWarning(object message, Object context = null) => Write(LogType.Warning, "[Warning] ", Text(message), "");
        public static void LogError(object message, Object context = null) => Write(LogType.Error, "[Error] ", Text(message), "");

        public static void LogException(Exception exception, Object context = null) =>
            Write(LogType.Exception, "[Exception] ", exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");

        static string Text(object message) => message == null ? "Null" : message.ToString();

        static void Write(LogType type, string prefix, string text, string stackTrace)
        {
            Console.Out.WriteLine(prefix + text + (stackTrace != "" ? Environment.NewLine + stackTrace : ""));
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
