// Stand-in for Unity's player loop: it keeps the objects of the loaded scenes and runs frames on a
// simulated clock (Start, Update, coroutines, Invoke, a small physics step, OnGUI, end-of-frame
// destroys, OnDestroy) and loads the scenes that the start registers. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float at, float repeat)> invokes = new List<(MonoBehaviour, string, float, float)>();
        static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(string name, AsyncOperation op, bool additive)> pendingLoads = new List<(string, AsyncOperation, bool)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Clears every object, coroutine and registered scene (for a new run in the same process).</summary>
        public static void Reset()
        {
            objects.Clear(); coroutines.Clear(); Exceptions.Clear(); invokes.Clear(); destroys.Clear(); scenes.Clear(); pendingLoads.Clear();
            Time.time = 0; Time.timeScale = 1; Time.unscaledTime = 0;
            Input.Reset();
            Physics2D.Reset();
        }

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Builds a registered scene now, as the player does for its first scene.</summary>
        public static void LoadScene(string name, bool additive)
        {
            // An unregistered name throws here, while Unity's player logs an error for a scene it
            // cannot load and throws nothing.
            if (!scenes.TryGetValue(name, out var build)) throw new ArgumentException("Scene '" + name + "' is not registered");
            if (!additive)
                foreach (var g in objects.ToList())
                    if (!g.keep && g.transform.parent == null) DestroyNow(g);
            // The scene is built at once, within the caller's frame, while Unity's LoadScene
            // completes the load only in the next frame.
            build();
        }

        internal static AsyncOperation LoadAsync(string name, bool additive)
        {
            var op = new AsyncOperation();
            pendingLoads.Add((name, op, additive));
            return op;
        }

        internal static void Register(GameObject g) => objects.Add(g);
        /// <summary>The objects at the top of the loaded scenes.</summary>
        public static IEnumerable<GameObject> Roots() => AllObjects().Where(g => g.transform.parent == null);
        internal static IEnumerable<GameObject> AllObjects() => objects.Where(g => !g.destroyed).ToList();
        internal static IEnumerable<GameObject> Tree(GameObject g) =>
            new[] { g }.Concat(g.transform.children.SelectMany(c => Tree(c.gameObject)));

        internal static MethodInfo FindMethod(Type t, string name)
        {
            if (!methods.TryGetValue((t, name), out var m))
            {
                for (var k = t; k != null && m == null; k = k.BaseType)
                    m = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(x => x.Name == name).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                methods[(t, name)] = m;
            }
            return m;
        }

        /// <summary>Calls a message method if the component has one; a returned IEnumerator runs as a coroutine.</summary>
        internal static bool Call(Component c, string name, params object[] args)
        {
            var m = FindMethod(c.GetType(), name);
            if (m == null || m.GetParameters().Length != args.Length) return false;
            object r;
            try { r = m.Invoke(c, args); }
            catch (TargetInvocationException e) { Report(e.InnerException, c); return true; }
            if (r is IEnumerator e2 && c is MonoBehaviour mb) StartCoroutine(mb, e2);
            return true;
        }

        /// <summary>Exceptions thrown by scripts, logged and kept as Unity does; the frame goes on.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        internal static void Report(Exception e, Component where = null)
        {
            Exceptions.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + (where != null ? " (" + where.name + ")" : "") + "\n" + e.StackTrace);
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour mb && c.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void Enabled(GameObject g)
        {
            foreach (var o in Tree(g).Where(o => o.activeInHierarchy).ToList())
                foreach (var c in o.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList()) Call(c, "OnEnable");
        }

        internal static void ScheduleDestroy(Object o, float t) => destroys.Add((o, Time.time + t));

        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var child in g.transform.children.ToList()) DestroyNow(child.gameObject);
                // OnDestroy goes to every behaviour, even on objects never active, and no
                // OnDisable comes first. Unity calls OnDisable on enabled, active behaviours and
                // OnDestroy only on objects that were once active.
                foreach (var c in g.components.ToList()) { if (c is MonoBehaviour) Call(c, "OnDestroy"); c.destroyed = true; }
                g.transform.parent?.children.Remove(g.transform);
                g.destroyed = true;
                objects.Remove(g);
            }
            else if (o is Transform) { }
            else
            {
                o.destroyed = true;
                if (o is Component c) c.gameObject.components.Remove(c);
            }
        }

        /// <summary>Instantiate: copies the whole hierarchy with its components; references that point inside it point to the copy.</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var root = original is Component oc ? oc.gameObject : (GameObject)original;
            var map = new Dictionary<object, object>();
            var copy = CopyTree(root, null, map);
            foreach (var pair in map.ToList())
                if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            copy.name = root.name + "(Clone)";
            foreach (var g in Tree(copy).ToList())
                if (g.activeInHierarchy)
                    foreach (var c in g.components.OfType<MonoBehaviour>().ToList()) Added(c);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            g.activeSelf_ = src.activeSelf_;
            map[src] = g; map[src.transform] = g.transform;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            if (parent != null) { g.transform.SetParentRaw(parent); }
            var clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                // MemberwiseClone copies every field, private and NonSerialized ones included, and
                // leaves lists and other referenced objects shared with the original (Remap copies
                // only one-dimensional arrays). Unity's Instantiate copies serialized fields only.
                var n = (Component)clone.Invoke(c, null);
                n.gameObject = g;
                if (n is MonoBehaviour mb) mb.started = false;
                g.components.Add(n);
                map[c] = n;
            }
            foreach (var child in src.transform.children.ToList()) CopyTree(child.gameObject, g.transform, map);
            return g;
        }

        static void Remap(Component c, Dictionary<object, object> map)
        {
            for (var t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
                    else if (v is Array a && a.Rank == 1)
                    {
                        var b = (Array)a.Clone();
                        for (int i = 0; i < b.Length; i++)
                            if (b.GetValue(i) is Object e && map.TryGetValue(e, out var ne)) b.SetValue(ne, i);
                        f.SetValue(c, b);
                    }
                }
        }


        // ---- coroutines and invokes ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            Advance(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }

        /// <summary>Runs a coroutine until it waits on something or ends.</summary>
        static void Advance(Coroutine co)
        {
            co.waiting = null;
            while (!co.done && co.stack.Count > 0)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report(e, co.owner); co.done = true; return; }
                if (!more) { co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                // Any other yielded value resumes in the next frame's coroutine pass, and so would
                // a WaitForEndOfFrame, which Unity resumes at the end of the same frame.
                co.waiting = y ?? (object)"frame";
                return;
            }
            co.done = true;
        }

        static bool Ready(Coroutine co)
        {
            switch (co.waiting)
            {
                case WaitForSeconds _: return Time.time >= co.resumeAt - 1e-5f;
                case Coroutine inner: return inner.done;
                case AsyncOperation op: return op.isDone;
                case WWW www: return www.isDone;
                default: return true;
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat) => invokes.Add((owner, method, Time.time + time, repeat));
        internal static void CancelInvoke(MonoBehaviour owner, string method) => invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));

        static bool Alive(MonoBehaviour b) => !b.destroyed && b.gameObject != null && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;

        // ---- the frame ----

        /// <summary>Runs one frame of dt seconds (scaled by Time.timeScale).</summary>
        public static void Step(float dt = 1f / 30f)
        {
            Time.unscaledDeltaTime = dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.unscaledTime += dt;
            Time.time += Time.deltaTime;

            foreach (var load in pendingLoads.ToList()) { pendingLoads.Remove(load); LoadScene(load.name, load.additive); load.op.isDone = true; }

            var behaviours = Behaviours();
            foreach (var b in behaviours)
                if (!b.started && Alive(b) && b.enabled) { b.started = true; Call(b, "Start"); }

            // Physics advances once a frame by the frame's scaled deltaTime, and this loop sends
            // no FixedUpdate. Unity steps physics on a fixed timestep, zero or more times a frame.
            Physics2D.Step(Time.deltaTime);

            foreach (var b in Behaviours()) if (b.started && Alive(b) && b.enabled) Call(b, "Update");

            foreach (var inv in invokes.ToList())
            {
                if (inv.at > Time.time + 1e-5f || !invokes.Contains(inv)) continue;
                invokes.Remove(inv);
                if (inv.owner.destroyed) continue;
                if (inv.repeat >= 0) invokes.Add((inv.owner, inv.method, inv.at + Math.Max(inv.repeat, 1e-3f), inv.repeat));
                if (Alive(inv.owner)) Call(inv.owner, inv.method);
            }

            foreach (var co in coroutines.ToList())
            {
                if (co.done) continue;
                if (!Alive(co.owner)) { co.done = true; continue; }
                if (Ready(co)) Advance(co);
            }

            foreach (var b in Behaviours()) if (b.started && Alive(b) && b.enabled) Call(b, "LateUpdate");
            // OnGUI runs once a frame here, while Unity may call it several times a frame, once
            // per GUI event.
            foreach (var b in Behaviours()) if (b.started && Alive(b) && b.enabled) Call(b, "OnGUI");

            coroutines.RemoveAll(c => c.done);

            foreach (var d in destroys.ToList())
                if (d.at <= Time.time + 1e-5f) { destroys.Remove(d); DestroyNow(d.obj); }
            Input.EndFrame();
        }

        /// <summary>Runs frames until the given simulated seconds have passed.</summary>
        public static void Run(float seconds, float dt = 1f / 30f)
        {
            float end = Time.unscaledTime + seconds;
            while (Time.unscaledTime < end - 1e-5f) Step(dt);
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(g => !g.destroyed).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
    }
}
