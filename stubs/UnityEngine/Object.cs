// Stand-in of the Unity engine (stubs/): Object, GameObject, Component, Behaviour, MonoBehaviour and Instantiate's copier.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        int id = ++lastId;
        string objectName = "";
        internal bool destroyed;

        public string name { get => NameCore; set => NameCore = value; }
        internal virtual string NameCore { get => objectName; set => objectName = value; }

        public int GetInstanceID() => id;
        public override string ToString() => name;

        // Unity's "fake null": a destroyed Object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

        internal Object CopyPlain()
        {
            var copy = (Object)MemberwiseClone();
            copy.id = ++lastId;
            return copy;
        }

        public static Object Instantiate(Object original) => Cloner.Clone(original, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Cloner.Clone(original, position, rotation);
        public static void Destroy(Object obj) => EngineHost.DestroyLater(obj);

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go)
            {
                // The flag goes on the root of the hierarchy even when obj is a child, unlike
                // Unity, which only warns for a non-root object and does not keep it.
                go.transform.root.gameObject.keepOnLoad = true;
            }
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object => EngineHost.objects.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool selfActive = true, template, keepOnLoad;

        public GameObject(string name) : this(name, null) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = new Transform { go = this };
            this.components.Add(transform);
            EngineHost.objects.Add(this);
            foreach (Type t in components ?? Type.EmptyTypes)
            {
                AddComponent(t);
            }
        }

        public Transform transform { get; }
        /// <summary>
        /// Any string is accepted here, unlike Unity, which throws when the tag is not defined in
        /// the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf => selfActive;

        // active through the parent chain, ignoring whether the root is a prefab template
        internal bool ActiveChain => selfActive && (transform.parentT == null || transform.parentT.go.ActiveChain);

        internal bool InScene => !destroyed && !transform.root.go.template;
        public bool activeInHierarchy => InScene && ActiveChain;

        public bool active { get => activeSelf; set => SetActive(value); }

        public void SetActive(bool value)
        {
            if (selfActive != value)
            {
                EngineHost.ChangeActivation(this, () => selfActive = value);
            }
        }

        public void SetActiveRecursively(bool value)
        {
            EngineHost.ChangeActivation(this, () =>
            {
                foreach (GameObject g in transform.Subtree())
                {
                    g.selfActive = value;
                }
            });
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            transform.Subtree().Where(g => includeInactive || g.ActiveChain).SelectMany(g => g.components.OfType<T>()).ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform))
            {
                Debug.LogError("AddComponent: cannot add " + type + " to '" + name + "'");
                return null;
            }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!req.m_Type0.IsAbstract && GetComponent(req.m_Type0) == null)
                {
                    AddComponent(req.m_Type0);
                }
            }
            Component c;
            try
            {
                c = (Component)Activator.CreateInstance(type, true);
            }
            catch (Exception e)
            {
                EngineHost.Report(e);
                return null;
            }
            c.go = this;
            components.Add(c);
            if (activeInHierarchy)
            {
                EngineHost.Activate(c);
            }
            return c;
        }

        /// <summary>
        /// The options argument is ignored in this stub, so nothing is reported when no script has
        /// the method, unlike Unity, which logs an error in that case under RequireReceiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray())
            {
                if (activeInHierarchy && !mb.destroyed)
                {
                    EngineHost.SendTo(mb, methodName, value);
                }
            }
        }

        public static GameObject Find(string name) => EngineHost.Find(name, false);

        public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, live, started, queued;

        public GameObject gameObject => go;
        public Transform transform => go?.transform;

        // the name of a component is the name of its object
        internal override string NameCore { get => go != null ? go.name : base.NameCore; set => go.name = value; }

        // false when disabled (Behaviour)
        internal virtual bool IsOn => true;

        // life-cycle message by name; MonoBehaviour dispatches it to the script
        internal virtual void Message(string method) { }

        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            go.SendMessage(methodName, value, options);
        public AudioSource audio => GetComponent<AudioSource>();
        public Collider collider => GetComponent<Collider>();
        public Renderer renderer => GetComponent<Renderer>();
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;
        internal override bool IsOn => enabledFlag;

        public bool enabled
        {
            get => enabledFlag;
            set
            {
                enabledFlag = value;
                if (awoken && !destroyed && go.activeInHierarchy && live != value)
                {
                    live = value;
                    Message(value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal override void Message(string method) => EngineHost.Call(this, method);

        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);
        public void Invoke(string methodName, float time) => EngineHost.AddInvoke(this, methodName, time);
    }

    // Instantiate: copies a hierarchy and the serialized fields, remapping references inside it.
    internal static class Cloner
    {
        static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (!original)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // MemberwiseClone copies shallowly, so reference fields of the copy share their
                // objects with the original, unlike Unity, which copies a non-GameObject asset
                // such as a ScriptableObject through its serializer.
                Object plain = original.CopyPlain();
                plain.name = original.name + "(Clone)";
                return plain;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(source, null, map);
            Transform st = source.transform, rt = root.transform;
            rt.localPosition = position ?? st.position;
            rt.localRotation = rotation ?? st.rotation;
            rt.localScale = st.localScale;
            root.name = source.name + "(Clone)";
            root.selfActive |= source.template;
            foreach (var (from, to) in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
            {
                CopyFields(from, to, from.GetType(), map, 0);
            }
            EngineHost.ActivateTree(root);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, GameObject parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, selfActive = source.selfActive };
            map[source] = copy;
            Transform st = source.transform, ct = copy.transform;
            map[st] = ct;
            ct.localPosition = st.localPosition;
            ct.localRotation = st.localRotation;
            ct.localScale = st.localScale;
            if (parent != null)
            {
                ct.parentT = parent.transform;
                parent.transform.children.Add(ct);
            }
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                try
                {
                    var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                    cc.go = copy;
                    copy.components.Add(cc);
                    map[c] = cc;
                }
                catch (Exception e)
                {
                    EngineHost.Report(e);
                }
            }
            foreach (Transform child in st.children)
            {
                CopyTree(child.go, copy, map);
            }
            return copy;
        }

        // Serialized fields: public or [SerializeField], not [NonSerialized]; every field of built-in components (Behaviour's enabled too).
        static List<FieldInfo> Fields(Type type)
        {
            if (!fieldCache.TryGetValue(type, out List<FieldInfo> list))
            {
                fieldCache[type] = list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(object) && t != typeof(Component); t = t.BaseType)
                {
                    list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(f => !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute))
                            && (t.Namespace == "UnityEngine" || f.IsPublic || f.IsDefined(typeof(SerializeField), true))));
                }
            }
            return list;
        }

        static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in Fields(type))
            {
                f.SetValue(to, CopyValue(f.GetValue(from), map, depth));
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum)
            {
                return v;
            }
            if (v is Object uo)
            {
                return map.TryGetValue(uo, out Object mapped) ? mapped : uo;
            }
            Type type = v.GetType();
            if (v is Array arr)
            {
                // A multidimensional array gets a shallow Array.Clone here, while Unity's
                // serializer does not serialize such arrays at all, so the Unity copy keeps
                // whatever its constructor set.
                if (arr.Rank != 1)
                {
                    return arr.Clone();
                }
                Array copy = Array.CreateInstance(type.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++)
                {
                    copy.SetValue(CopyValue(arr.GetValue(i), map, depth), i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(type);
                foreach (object e in (IList)v)
                {
                    copy.Add(CopyValue(e, map, depth));
                }
                return copy;
            }
            // a [Serializable] class of the game is copied deeply, as Unity's serializer does (depth limit 7)
            if (type.IsClass && depth < 7 && type.IsDefined(typeof(SerializableAttribute), false)
                && !(type.Namespace ?? "").StartsWith("System") && !typeof(Delegate).IsAssignableFrom(type))
            {
                object copy;
                try
                {
                    copy = Activator.CreateInstance(type, true);
                }
                catch (MissingMethodException)
                {
                    copy = RuntimeHelpers.GetUninitializedObject(type);
                }
                CopyFields(v, copy, type, map, depth + 1);
                return copy;
            }
            // Any other value, such as a Dictionary or a class without [Serializable], is handed
            // over by reference, so both copies share it, whereas Unity does not serialize such a
            // field and leaves the clone with its constructed value.
            return v;
        }
    }
}
