using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does what Unity's inspector did for the scenes: fills each component's serialized references.
/// A field gets the scene object that carries its name; failing that, a prefab from the start's
/// table, the scene's instance of a game script, or a new child named after the field that holds
/// the engine or plug-in component that the field's type needs.
/// </summary>
public static class Inspector
{
    public static Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>();
    public static Dictionary<string, int> ArraySizes = new Dictionary<string, int>();
    static GameObject prefabRoot;
    static readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();
    static readonly Assembly game = typeof(INPUT_A).Assembly;

    static HashSet<GameObject> otherScenes = new HashSet<GameObject>();

    public static void Reset() { prefabRoot = null; built.Clear(); }

    /// <summary>Names are looked up in the scene being built, not in the scenes already loaded; the
    /// prefabs its components get are built with it, so none holds an object of an unloaded scene.</summary>
    public static void BeginScene() { otherScenes = new HashSet<GameObject>(Engine.Roots()); built.Clear(); }

    public static void Wire(GameObject root)
    {
        foreach (var g in Tree(root).ToList())
            foreach (var c in g.GetComponents<MonoBehaviour>()) WireComponent(c);
    }

    static IEnumerable<GameObject> Tree(GameObject g) =>
        g.GetComponentsInChildren<Transform>().Select(t => t.gameObject);

    static IEnumerable<GameObject> Scene() => Engine.Roots().Where(g => g.name != "PREFABS" && !otherScenes.Contains(g)).SelectMany(Tree);

    static void WireComponent(MonoBehaviour c)
    {
        for (var t = c.GetType(); t != null && t.Assembly == game; t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (f.IsNotSerialized || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
                var v = f.GetValue(c);
                var ft = f.FieldType;
                if (ft == typeof(string)) { if (v == null) f.SetValue(c, ""); continue; }
                if (ft == typeof(AnimationCurve)) { if (v == null) f.SetValue(c, AnimationCurve.Linear(0, 0, 1, 1)); continue; }
                if (ft.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(ft.GetElementType()))
                {
                    // An array the constructor made empty is replaced, as the scene file's array did.
                    if (v != null && ((Array)v).Cast<object>().Any(x => x != null)) continue;
                    if (!ArraySizes.TryGetValue(f.Name, out int n) && v != null) n = ((Array)v).Length;
                    var a = Array.CreateInstance(ft.GetElementType(), n);
                    for (int i = 0; i < n; i++) a.SetValue(Make(c, f.Name + "_" + i, ft.GetElementType()), i);
                    f.SetValue(c, a);
                    continue;
                }
                if (!typeof(UnityEngine.Object).IsAssignableFrom(ft) || (v is UnityEngine.Object o && o)) continue;
                f.SetValue(c, Make(c, f.Name, ft));
            }
    }

    static UnityEngine.Object Make(MonoBehaviour owner, string name, Type t)
    {
        if (t == typeof(Sprite)) return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
        if (t == typeof(AudioClip)) return new AudioClip { name = name };
        if (t == typeof(Material)) return new Material();
        if (t == typeof(Texture2D)) return new Texture2D(1, 1);
        if (!typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject)) return null;
        // A prefab holds no scene object but the named buttons: its other names are looked up in the prefab itself.
        var top = owner.transform;
        while (top.parent != null && top.parent.gameObject != prefabRoot) top = top.parent;
        var named = (top.parent != null ? Tree(top.gameObject) : Scene()).FirstOrDefault(g => g.name == name)
            ?? Scene().FirstOrDefault(g => g.name == name && g.transform.parent?.GetComponent<Camera>() != null);
        if (named != null && (t == typeof(GameObject) || named.GetComponent(t) != null))
            return t == typeof(GameObject) ? named : (UnityEngine.Object)named.GetComponent(t);
        // A prefab is listed by field name, or as "Class.field" where one name stands for two prefabs.
        var key = Prefabs.ContainsKey(owner.GetType().Name + "." + name) ? owner.GetType().Name + "." + name : name;
        if (!built.TryGetValue(key, out var prefab) && Prefabs.TryGetValue(key, out var build))
        {
            if (prefabRoot == null) { prefabRoot = new GameObject("PREFABS"); prefabRoot.SetActive(false); UnityEngine.Object.DontDestroyOnLoad(prefabRoot); }
            built[key] = prefab = new GameObject(name);
            prefab.transform.parent = prefabRoot.transform;
            build(prefab);
            Wire(prefab);
        }
        if (prefab != null) return t == typeof(GameObject) ? prefab : (UnityEngine.Object)prefab.GetComponent(t);
        // A game script is the scene's own instance; the start places each one that the jobs use.
        if (t.Assembly == game) return Scene().Select(g => g.GetComponent(t)).FirstOrDefault(x => x != null);
        var child = new GameObject(name);
        child.transform.SetParent(owner.transform, false);
        if (t == typeof(GameObject) || t == typeof(Transform)) { child.AddComponent<SpriteRenderer>(); return t == typeof(GameObject) ? child : (UnityEngine.Object)child.transform; }
        var comp = child.AddComponent(t);
        if (comp is Collider) child.transform.localPosition = new Vector3(0, 0, 50);
        return comp;
    }
}
