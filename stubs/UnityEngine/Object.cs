// Stand-in for the engine's object model (Object, GameObject, Component, Transform, MonoBehaviour):
// plain stand-in, run by EngineHost in the engine's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        readonly int instanceId = ++nextId;
        internal bool destroyed;
        string objName;

        public virtual string name { get { return objName; } set { objName = value; } }
        internal virtual bool IsGone() { return destroyed; }
        public override string ToString() { return name; }
        public override bool Equals(object o) { return o is Object b ? this == b : o == null && IsGone(); }
        public override int GetHashCode() { return instanceId; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.IsGone(), bn = (object)b == null || b.IsGone();
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }

        // As in the engine, the object goes at the end of the frame (one made outside a frame, at
        // the end of the next); until then it stays usable.
        public static void Destroy(Object o)
        {
            if (o != null) EngineHost.destroys.Add(o);
        }

        internal static void DestroyNow(Object o)
        {
            if (o == null) return;
            // Destroying a Transform falls through to the last branch, which marks only that
            // Transform gone while its object stays. Unity instead refuses to destroy a Transform
            // and logs an error.
            if (o is GameObject g) g.DestroyTree(true);
            else if (o is Component c && !(c is Transform)) c.DestroyComponent();
            else o.destroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
        public static Object Instantiate(Object original) { return Instantiate(original, null); }

        // Clones the hierarchy; serialized fields (public or [SerializeField]) are copied, references
        // into the cloned hierarchy point at the clones, lists and [Serializable] data are copied.
        public static Object Instantiate(Object original, Transform parent)
        {
            // An original that is neither a GameObject nor a Component fails this cast with an
            // InvalidCastException, unlike Unity, which can clone any Object, such as a
            // ScriptableObject.
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(src, map);
            copy.name = src.name + "(Clone)";
            foreach (var kv in map.ToList())
                if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, kv.Value, sc.GetType(), map);
            copy.transform.SetParent(parent, false);
            copy.SyncTree();
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name);
            go.activeSelf = src.activeSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.CopyFrom(src.transform);
            foreach (Component c in src.components.Skip(1))
                map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            foreach (Transform child in src.transform.children)
                CloneTree(child.gameObject, map).transform.Reparent(go.transform, false);
            return go;
        }

        static void CopyFields(object src, object dst, Type t, Dictionary<object, object> map)
        {
            // Readonly fields pass the filter below and are copied too, unlike Unity, which never
            // serializes readonly fields and so leaves them at the clone's own initial value.
            for (; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                        f.SetValue(dst, CloneValue(f.GetValue(src), map));
        }

        static object CloneValue(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            if (v is Object o) return map.TryGetValue(o, out object m) ? m : o;
            if (v is Events.UnityEvent ue) return ue.Clone(x => x is Object xo && map.TryGetValue(xo, out object xm) ? xm : x);
            if (v is Array a)
            {
                var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CloneValue(a.GetValue(i), map), i);
                return na;
            }
            if (v is IList l && v.GetType().IsGenericType)
            {
                var nl = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in l) nl.Add(CloneValue(e, map));
                return nl;
            }
            // An object whose class lacks [Serializable] is returned as is, so the clone and the
            // original share it. Unity does not serialize such a field, so there the clone keeps
            // its own initial value.
            if (!v.GetType().IsDefined(typeof(SerializableAttribute), false)) return v;
            object n = Activator.CreateInstance(v.GetType(), true);
            CopyFields(v, n, v.GetType(), map);
            return n;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            EngineHost.objects.Add(this);
            // Every object gets a RectTransform as its first component here, unlike Unity, where a
            // new GameObject gets a plain Transform.
            Attach(new RectTransform());
            foreach (Type t in types) AddComponent(t);
        }

        public bool activeInHierarchy { get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            SyncTree();
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour m) EngineHost.behaviours.Add(m);
            return c;
        }

        internal void SyncTree()
        {
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList()) m.Sync();
            foreach (Transform t in transform.children.ToList()) t.gameObject.SyncTree();
        }

        internal void DestroyTree(bool detach)
        {
            if (destroyed) return;
            foreach (Transform t in transform.children.ToList()) t.gameObject.DestroyTree(false);
            destroyed = true;
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList()) m.Sync();
            if (detach && transform.parent != null) transform.parent.children.Remove(transform);
            EngineHost.objects.Remove(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type t)
        {
            Component c = Attach((Component)Activator.CreateInstance(t, true));
            (c as MonoBehaviour)?.Sync();
            return c;
        }

        public T GetComponent<T>() { return components.Where(c => c != null).OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type t) { return components.FirstOrDefault(c => c != null && t.IsInstanceOfType(c)); }
        public T[] GetComponents<T>() { return components.Where(c => c != null).OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy) return new T[0];
            return GetComponents<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray();
        }

        // Calls the named method (private ones too) on every MonoBehaviour of an active object.
        public void SendMessage(string methodName, object value = null)
        {
            bool got = false;
            if (activeInHierarchy)
                foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
                {
                    MethodInfo mi = EngineHost.FindMethod(m.GetType(), methodName, value == null ? 0 : 1);
                    if (mi == null) continue;
                    got = true;
                    EngineHost.Call(mi, m, value == null ? null : new[] { value });
                }
            if (!got) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        internal override bool IsGone() { return destroyed || gameObject == null || gameObject.destroyed; }

        internal void DestroyComponent()
        {
            destroyed = true;
            (this as MonoBehaviour)?.Sync();
            gameObject.components.Remove(this);
        }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        [SerializeField] bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set { if (isEnabled == value) return; isEnabled = value; (this as MonoBehaviour)?.Sync(); }
        }
        public bool isActiveAndEnabled { get { return isEnabled && !IsGone() && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, isOn, started;

        // Runs Awake once the object is active, then OnEnable/OnDisable as the behaviour turns on
        // or off; deactivating or destroying the object stops its coroutines.
        internal void Sync()
        {
            if (!awoken && !IsGone() && gameObject.activeInHierarchy)
            {
                awoken = true;
                EngineHost.Invoke(this, "Awake");
            }
            bool want = awoken && isActiveAndEnabled;
            if (want != isOn)
            {
                isOn = want;
                EngineHost.Invoke(this, want ? "OnEnable" : "OnDisable");
            }
            if (IsGone() || !gameObject.activeInHierarchy) StopAllCoroutines();
            if (IsGone())
            {
                EngineHost.behaviours.Remove(this);
                if (awoken) EngineHost.Invoke(this, "OnDestroy");
                awoken = false;
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (IsGone() || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return EngineHost.Start(this, routine);
        }
        public void StopAllCoroutines() { EngineHost.Stop(c => c.owner == this); }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentT;
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 localEulerAngles { get; set; }

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public Transform GetChild(int i) { return children[i]; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        // Positions are plain: world position = parent's world position + local position.
        public Vector3 position
        {
            // Parent rotation and scale are ignored here, unlike Unity. A child at local (1, 0, 0)
            // under a parent at (5, 0, 0) scaled by 2 is at (6, 0, 0) here, but at (7, 0, 0) in
            // Unity.
            get { return parentT == null ? localPosition : parentT.position + localPosition; }
            set { localPosition = parentT == null ? value : value - parentT.position; }
        }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Reparent(p, worldPositionStays);
            gameObject.SyncTree();
        }
        internal void Reparent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            if (!ReferenceEquals(p, parentT))
            {
                parentT?.children.Remove(this);
                parentT = p;
                p?.children.Add(this);
            }
            if (worldPositionStays) position = world;
        }

        internal virtual void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            localScale = t.localScale;
            localEulerAngles = t.localEulerAngles;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta, anchorMin = new Vector2(0.5f, 0.5f), anchorMax = new Vector2(0.5f, 0.5f), pivot = new Vector2(0.5f, 0.5f);

        public Vector2 anchoredPosition
        {
            // anchoredPosition is simply localPosition here, whatever the anchors, pivot or parent
            // size are. In Unity the two differ whenever the anchor reference point is not at the
            // parent's pivot.
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
            set
            {
                Vector2 d = value - offsetMin;
                sizeDelta -= d;
                anchoredPosition += Vector2.Scale(d, Vector2.one - pivot);
            }
        }
        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
            set
            {
                Vector2 d = value - offsetMax;
                sizeDelta += d;
                anchoredPosition += Vector2.Scale(d, pivot);
            }
        }

        internal override void CopyFrom(Transform t)
        {
            base.CopyFrom(t);
            var r = (RectTransform)t;
            sizeDelta = r.sizeDelta; anchorMin = r.anchorMin; anchorMax = r.anchorMax; pivot = r.pivot;
        }
    }
}
