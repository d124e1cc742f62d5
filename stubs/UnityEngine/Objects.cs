// Stand-in for Unity's object model (UnityEngine): Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour and the yield instructions. Objects live in the engine's scene (Engine.cs), which calls
// their message methods by name, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model. Each GameObject keeps its components in a list whose first
    /// entry is its Transform. Creation, destruction, activation, messages, invokes and coroutines
    /// are handed on to Engine.
    /// </summary>
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        internal bool destroyed;
        string objName = "";
        public virtual string name { get { return objName; } set { objName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Engine.Destroy(obj); }
        /// <summary>
        /// Unity applies this only to root GameObjects, or to components on them, and warns
        /// otherwise. This stub instead marks the root of whatever object it is given.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keep = true;
        }
        public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keep, isAsset, live;
        string objTag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Engine.Created(this);
        }

        public string tag { get { return objTag; } set { objTag = value; } }
        public bool CompareTag(string t) { return objTag == t; }
        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !isAsset && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.ActivationChanged(this);
        }

        internal T Attach<T>(T c) where T : Component
        {
            c.go = this;
            components.Add(c);
            return c;
        }

        public Component AddComponent(Type type)
        {
            Component c = Attach((Component)Activator.CreateInstance(type, true));
            Engine.Added(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c) && !c.destroyed); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public T[] GetComponents<T>() where T : Component { return components.FindAll(c => c is T && !c.destroyed).ConvertAll(c => (T)c).ToArray(); }
        public T GetComponentInChildren<T>() where T : Component { return transform.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component { return transform.GetComponentsInChildren<T>(includeInactive); }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }

        public void SendMessage(string methodName) { Engine.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { Engine.Send(this, methodName, null, false, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.Send(this, methodName, value, true, options); }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool CompareTag(string t) { return go.CompareTag(t); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : Component { return transform.FindInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
        {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)c);
        }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<GameObject> tree = new List<GameObject>();
            transform.Collect(tree);
            List<Component> found = new List<Component>();
            foreach (GameObject g in tree)
                if (includeInactive || g.activeInHierarchy)
                    found.AddRange(g.components.FindAll(c => type.IsInstanceOfType(c) && !c.destroyed));
            return found.ToArray();
        }

        public Animation animation { get { return go.animation; } }
        public Renderer renderer { get { return go.renderer; } }
        public Rigidbody rigidbody { get { return go.rigidbody; } }
        public Collider collider { get { return go.collider; } }

        public void SendMessage(string methodName) { go.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }

        // Copies the engine-side state of a component into its clone (Object.Instantiate).
        internal virtual void CopyTo(Component clone, Func<object, object> remap) { }
        // Advances the engine-side state of a built-in component (an animation or a sound playing) each frame.
        internal virtual void Tick(float deltaTime) { }
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool awoken, started;
        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (go.activeInHierarchy && awoken) Engine.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled { get { return on && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Engine.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
        public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }
        public Coroutine StartCoroutine(string methodName) { return Engine.StartCoroutine(this, methodName, null); }
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, null, routine); }
        public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }
        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return parentT; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                Vector3 s = lossyScale;
                SetParent(value);
                position = p;
                rotation = r;
                Vector3 ps = parentT == null ? Vector3.one : parentT.lossyScale;
                localScale = new Vector3(s.x / ps.x, s.y / ps.y, s.z / ps.z);
            }
        }

        internal void SetParent(Transform value)
        {
            if (parentT != null) parentT.children.Remove(this);
            parentT = value;
            if (value != null) value.children.Add(this);
            Engine.ActivationChanged(go);
        }

        public Transform root { get { return parentT == null ? this : parentT.root; } }
        public bool IsChildOf(Transform other) { return this == other || parentT != null && parentT.IsChildOf(other); }
        public Transform GetChild(int index) { return children[index]; }
        /// <summary>
        /// This matches only a direct child whose name is equal to the whole string. Unity's
        /// Transform.Find also accepts a path such as "a/b" and walks down through the descendants.
        /// </summary>
        public Transform Find(string n) { return children.Find(c => c.name == n); }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public Vector3 lossyScale
        {
            get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
        }
        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
            return new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
        }

        public void Translate(Vector3 translation) { position = position + rotation * translation; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
        public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position, new Vector3(0, 1, 0)); }

        internal void Collect(List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform c in children) c.Collect(into);
        }
        internal T FindInChildren<T>(bool includeInactive) where T : Component
        {
            if (!includeInactive && !go.activeInHierarchy) return null;
            T t = go.GetComponent<T>();
            if (t != null) return t;
            foreach (Transform c in children)
            {
                t = c.FindInChildren<T>(includeInactive);
                if (t != null) return t;
            }
            return null;
        }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { internal bool done; }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}
