// Stand-in for the Unity player loop (UnityEngine): the scene's objects, their message methods called by
// name (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable, OnDestroy), SendMessage,
// Invoke, coroutines, Instantiate/Destroy and scene loading. Not a renderer or physics engine: the host
// program (example/) registers the scenes it builds in code and drives the frames and the input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Inv { public MonoBehaviour mb; public string name; public double at; public float rate; public bool dead; }
        class Routine
        {
            public MonoBehaviour mb; public string name; public IEnumerator e; public Coroutine handle;
            public int kind; public double until; public int frame; public AsyncOperation op; public Coroutine wait; public bool dead;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Inv> invokes = new List<Inv>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool loading;
        static int deferWake;
        // The object whose Awake is running, then the last object made in it: what an Awake makes is listed
        // right after its maker, so that it starts right after it.
        static GameObject spawnedAfter;
        static string pendingLevel;
        static AsyncOperation pendingOp;
        static double fixedTime;

        /// <summary>Game time of one frame the host runs.</summary>
        public const float FrameTime = 0.02f;
        /// <summary>The errors logged so far (exceptions in scripts, messages with no receiver...).</summary>
        public static readonly List<string> Errors = new List<string>();
        /// <summary>Touches and keys the host feeds for the next frame.</summary>
        public static readonly List<Touch> Touches = new List<Touch>();
        public static readonly List<KeyCode> KeysDown = new List<KeyCode>();
        public static string LoadedLevel { get; private set; }

        static Engine()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        // ---- host side ----
        public static void RegisterScene(string name, Action build) { scenes[name] = build; }
        public static IEnumerable<GameObject> Objects { get { return objects.FindAll(g => !g.destroyed); } }

        /// <summary>Makes a built object a prefab: an asset outside the scene, only copied by Instantiate.</summary>
        public static GameObject MakeAsset(GameObject go)
        {
            List<GameObject> tree = new List<GameObject>();
            go.transform.Collect(tree);
            foreach (GameObject g in tree) { g.isAsset = true; objects.Remove(g); }
            return go;
        }

        public static void LoadScene(string name)
        {
            if (!scenes.ContainsKey(name)) { LogError("Level '" + name + "' couldn't be loaded"); return; }
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent == null && !g.keep) Destroy(g);
            FlushDestroys();
            LoadedLevel = name;
            int first = objects.Count;
            loading = true;
            try { scenes[name](); }
            finally { loading = false; }
            Wake(objects.GetRange(first, objects.Count - first));
        }

        /// <summary>Runs one frame; the input (a tap, a contact...) is delivered after Start and before the frame's updates.</summary>
        public static void Frame(Action input = null)
        {
            // Every frame advances game time by the fixed FrameTime of 0.02 s, unlike Unity, where
            // Time.deltaTime follows the real time each frame took.
            Time.Advance(FrameTime);
            foreach (Behaviour b in Behaviours())
                if (!b.started && b.isActiveAndEnabled) { b.started = true; Start(b); }
            if (input != null) Guard(input);
            fixedTime += Time.deltaTime;
            while (fixedTime >= Time.fixedDeltaTime - 1e-6 && Time.fixedDeltaTime > 0)
            {
                fixedTime -= Time.fixedDeltaTime;
                Phase("FixedUpdate");
            }
            Phase("Update");
            foreach (Behaviour b in Behaviours())
                if (b.isActiveAndEnabled && !(b is MonoBehaviour)) b.Tick(Time.deltaTime);
            RunInvokes();
            RunRoutines(false);
            Phase("LateUpdate");
            RunRoutines(true);
            FlushDestroys();
            Touches.Clear();
            KeysDown.Clear();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                AsyncOperation op = pendingOp;
                pendingLevel = null;
                pendingOp = null;
                LoadScene(level);
                if (op != null) op.isDone = true;
            }
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Frame();
        }

        // ---- lifecycle ----
        internal static void Created(GameObject go)
        {
            int at = spawnedAfter == null ? -1 : objects.IndexOf(spawnedAfter);
            if (at < 0) objects.Add(go);
            else { objects.Insert(at + 1, go); spawnedAfter = go; }
            go.live = !loading && deferWake == 0;
        }

        internal static void Added(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b == null || loading || deferWake > 0 || !c.gameObject.activeInHierarchy) return;
            Awake(b);
            if (b.enabled && !b.destroyed) Call(b, "OnEnable");
        }

        static void Wake(List<GameObject> list)
        {
            foreach (GameObject g in list)
            {
                if (g.live || !g.activeInHierarchy) continue;
                g.live = true;
                foreach (Component c in g.components.ToArray())
                {
                    Behaviour b = c as Behaviour;
                    if (b == null || b.destroyed || !g.activeInHierarchy) continue;
                    if (!b.awoken) Awake(b);
                    if (b.enabled && g.activeInHierarchy) Call(b, "OnEnable");
                }
            }
        }

        static void Awake(Behaviour b)
        {
            GameObject outer = spawnedAfter;
            spawnedAfter = b.gameObject;
            b.awoken = true;
            Call(b, "Awake");
            spawnedAfter = outer;
        }

        // Tells the behaviours of an object and its children that they became active or inactive.
        internal static void ActivationChanged(GameObject root)
        {
            List<GameObject> tree = new List<GameObject>();
            root.transform.Collect(tree);
            foreach (GameObject g in tree) ActivationChanged(g, g.activeInHierarchy);
        }

        static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (loading || deferWake > 0 || go.isAsset || go.live == nowActive) return;
            if (nowActive) { Wake(new List<GameObject> { go }); return; }
            go.live = false;
            foreach (Component c in go.components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b == null || !b.awoken) continue;
                if (b.enabled) Call(b, "OnDisable");
                routines.ForEach(r => { if (r.mb == b) r.dead = true; });
            }
        }

        static IEnumerable<Behaviour> Behaviours()
        {
            foreach (GameObject g in objects.ToArray())
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (Component c in g.components.ToArray())
                        if (c is Behaviour b && !b.destroyed) yield return b;
        }

        static void Phase(string message)
        {
            foreach (Behaviour b in Behaviours())
                if (b.started && b.isActiveAndEnabled && b is MonoBehaviour) Call(b, message);
        }

        static void Start(Behaviour b)
        {
            if (Call(b, "Start") is IEnumerator e) Begin((MonoBehaviour)b, "Start", e);
        }

        // ---- calling methods by name ----
        static MethodInfo Method(Type type, string name, bool withArg)
        {
            var key = (type, name + (withArg ? "/1" : "/0"));
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            MethodInfo best = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && best == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    int n = m.GetParameters().Length;
                    if (m.Name != name || n > 1) continue;
                    if (best == null || (n == 1) == withArg) best = m;
                }
            methods[key] = best;
            return best;
        }

        internal static object Call(Component c, string name)
        {
            MethodInfo m = c is MonoBehaviour ? Method(c.GetType(), name, false) : null;
            return m == null ? null : Invoke(c, m, null, false);
        }

        static object Invoke(Component c, MethodInfo m, object arg, bool hasArg)
        {
            try
            {
                ParameterInfo[] ps = m.GetParameters();
                object[] args = ps.Length == 0 ? null : new object[] { hasArg ? arg : (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
                return m.Invoke(c, args);
            }
            catch (TargetInvocationException e) { LogError(c.GetType().Name + "." + m.Name + ": " + e.InnerException); }
            catch (ArgumentException e) { LogError(c.GetType().Name + "." + m.Name + ": " + e.Message); }
            return null;
        }

        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { LogError(e.ToString()); }
        }

        internal static void LogError(string message)
        {
            Errors.Add(message);
            Debug.LogError(message);
        }

        internal static void Send(GameObject go, string name, object arg, bool hasArg, SendMessageOptions options)
        {
            if (go.destroyed || !go.activeInHierarchy) return;
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                MethodInfo m = mb == null || mb.destroyed ? null : Method(mb.GetType(), name, hasArg);
                if (m == null) continue;
                received = true;
                if (Invoke(mb, m, arg, hasArg) is IEnumerator e) Begin(mb, name, e);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                LogError("SendMessage " + name + " has no receiver! (" + go.name + ")");
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour mb, string name, float delay, float rate)
        {
            invokes.Add(new Inv { mb = mb, name = name, at = Time.timeAsDouble + delay, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string name)
        {
            invokes.ForEach(i => { if (i.mb == mb && (name == null || i.name == name)) i.dead = true; });
        }

        internal static bool IsInvoking(MonoBehaviour mb, string name)
        {
            return invokes.Exists(i => !i.dead && i.mb == mb && i.name == name);
        }

        static void RunInvokes()
        {
            foreach (Inv i in invokes.ToArray())
            {
                if (i.dead || i.at > Time.timeAsDouble + 1e-6) continue;
                if (i.mb.destroyed) { i.dead = true; continue; }
                if (i.rate > 0) i.at += i.rate; else i.dead = true;
                MethodInfo m = Method(i.mb.GetType(), i.name, false);
                if (m == null) LogError("Trying to Invoke method: " + i.mb.GetType().Name + "." + i.name + " couldn't be called.");
                else if (Invoke(i.mb, m, null, false) is IEnumerator e) Begin(i.mb, i.name, e);
            }
            invokes.RemoveAll(i => i.dead);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour mb, string name, IEnumerator e)
        {
            if (!mb.gameObject.activeInHierarchy)
            {
                LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            if (e == null)
            {
                MethodInfo m = Method(mb.GetType(), name, false);
                e = m == null ? null : Invoke(mb, m, null, false) as IEnumerator;
                if (e == null) { LogError("Coroutine '" + name + "' couldn't be started!"); return null; }
            }
            return Begin(mb, name, e);
        }

        static Coroutine Begin(MonoBehaviour mb, string name, IEnumerator e)
        {
            Routine r = new Routine { mb = mb, name = name, e = e, handle = new Coroutine() };
            routines.Add(r);
            Step(r);
            return r.handle;
        }

        static void Step(Routine r)
        {
            bool more;
            try { more = r.e.MoveNext(); }
            catch (Exception ex) { LogError(r.mb.GetType().Name + "." + r.name + ": " + ex); more = false; }
            if (!more) { r.dead = true; r.handle.done = true; return; }
            object y = r.e.Current;
            r.kind = 0;
            r.frame = Time.frameCount + 1;
            if (y is WaitForSeconds w) { r.kind = 1; r.until = Time.timeAsDouble + w.seconds; }
            else if (y is WaitForEndOfFrame) r.kind = 2;
            else if (y is AsyncOperation op) { r.kind = 3; r.op = op; }
            else if (y is Coroutine c) { r.kind = 4; r.wait = c; }
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.dead) continue;
                if (r.mb.destroyed || !r.mb.gameObject.activeInHierarchy) { r.dead = true; continue; }
                bool ready = endOfFrame ? r.kind == 2
                    : r.kind == 0 ? Time.frameCount >= r.frame
                    : r.kind == 1 ? Time.timeAsDouble >= r.until - 1e-6
                    : r.kind == 3 ? r.op.isDone
                    : r.kind == 4 && r.wait.done;
                if (ready) Step(r);
            }
            routines.RemoveAll(r => r.dead);
        }

        internal static void StopCoroutines(MonoBehaviour mb, string name)
        {
            routines.ForEach(r => { if (r.mb == mb && (name == null || r.name == name)) r.dead = true; });
        }

        // ---- Instantiate / Destroy ----
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null) return original;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<(Component, Component)> pairs = new List<(Component, Component)>();
            deferWake++;
            GameObject clone;
            try
            {
                clone = CloneTree(src, map, pairs);
                clone.name = src.name + "(Clone)";
                Func<object, object> remap = v => Remap(v, map);
                foreach (var (a, b) in pairs) CopyFields(a, b, remap);
                if (position.HasValue) { clone.transform.position = position.Value; clone.transform.rotation = rotation.Value; }
            }
            finally { deferWake--; }
            List<GameObject> tree = new List<GameObject>();
            clone.transform.Collect(tree);
            Wake(tree);
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            GameObject g = new GameObject(src.name);
            map[src] = g;
            g.tag = src.tag;
            g.active = src.active;
            Transform st = src.transform, t = g.transform;
            map[st] = t;
            t.localPosition = st.localPosition;
            t.localRotation = st.localRotation;
            t.localScale = st.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component copy = g.Attach((Component)Activator.CreateInstance(c.GetType(), true));
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (Transform child in st.children)
                CloneTree(child.gameObject, map, pairs).transform.SetParent(t);
            return g;
        }

        static void CopyFields(Component src, Component dst, Func<object, object> remap)
        {
            if (src is Behaviour sb) ((Behaviour)dst).enabled = sb.enabled;
            Assembly engine = typeof(Engine).Assembly;
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (t.Assembly == engine || (f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute), false)))
                        f.SetValue(dst, remap(f.GetValue(src)));
            src.CopyTo(dst, remap);
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out object c) ? c : o;
            if (v is Array a)
            {
                Array copy = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // Any other value, such as an instance of a plain serializable class, is shared
            // between the original and the clone. Unity's Instantiate gives the clone its own copy
            // of such values.
            return v;
        }

        internal static void Destroy(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            // Objects that are neither GameObjects nor components are marked destroyed at once
            // here. Unity delays the destruction of any object until after the current Update
            // loop.
            if (obj is GameObject || obj is Component) { if (!toDestroy.Contains(obj)) toDestroy.Add(obj); }
            else obj.destroyed = true;
        }

        static void FlushDestroys()
        {
            while (toDestroy.Count > 0)
            {
                Object obj = toDestroy[0];
                toDestroy.RemoveAt(0);
                if (obj.destroyed) continue;
                if (obj is Component c && !(c is Transform)) { Kill(c, true); c.gameObject.components.Remove(c); continue; }
                GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
                List<GameObject> tree = new List<GameObject>();
                go.transform.Collect(tree);
                foreach (GameObject g in tree)
                    foreach (Component comp in g.components.ToArray()) Kill(comp, g.live);
                if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
                go.transform.parentT = null;
                foreach (GameObject g in tree) { g.destroyed = true; objects.Remove(g); }
            }
        }

        static void Kill(Component c, bool active)
        {
            if (c is Behaviour b && b.awoken)
            {
                if (active && b.enabled) Call(b, "OnDisable");
                Call(b, "OnDestroy");
            }
            c.destroyed = true;
            invokes.ForEach(i => { if (i.mb == c) i.dead = true; });
            routines.ForEach(r => { if (r.mb == c) r.dead = true; });
        }

        internal static GameObject Find(Predicate<GameObject> match) { return objects.Find(g => !g.destroyed && match(g)); }

        internal static AsyncOperation LoadLevel(string name)
        {
            pendingLevel = name;
            pendingOp = new AsyncOperation();
            return pendingOp;
        }
    }
}
