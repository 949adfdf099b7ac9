using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// Builds a scene as its scene file would: one inactive object for each of the scene's component
/// types, then the table of what only the scene knew, then every null serialized reference field
/// filled, then the objects that the scene has active switched on.
/// </summary>
public class SceneBuilder
{
    public static readonly Assembly Game = typeof(_master).Assembly;
    static readonly string InputActionsPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Controls.inputactions");

    readonly Dictionary<Type, MonoBehaviour> single = new Dictionary<Type, MonoBehaviour>();
    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    readonly HashSet<GameObject> inactive = new HashSet<GameObject>();
    readonly List<GameObject> roots = new List<GameObject>();
    public readonly PlayerInput Input;

    public SceneBuilder(IEnumerable<Type> types, string defaultActionMap = null)
    {
        Input = Root("PlayerInput").AddComponent<PlayerInput>();
        Input.actions = InputActionAsset.FromJson(System.IO.File.ReadAllText(InputActionsPath));
        Input.defaultActionMap = defaultActionMap;
        foreach (var t in types) single[t] = Add(t, Root(t.Name));
    }

    /// <summary>Every component type of the game's scripts.</summary>
    public static IEnumerable<Type> Components() =>
        Game.GetTypes().Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract).OrderBy(t => t.Name, StringComparer.Ordinal);

    GameObject Root(string name)
    {
        var g = new GameObject(name);
        g.SetActive(false);
        roots.Add(g);
        return g;
    }

    MonoBehaviour Add(Type t, GameObject g)
    {
        var c = (MonoBehaviour)g.AddComponent(t);
        scripts.Add(c);
        return c;
    }

    public T Get<T>() where T : MonoBehaviour => (T)single[typeof(T)];

    /// <summary>A second instance of a script on an object of its own, under a parent when given.</summary>
    public T New<T>(GameObject parent = null, string name = null) where T : MonoBehaviour
    {
        var g = new GameObject(name ?? typeof(T).Name);
        if (parent != null) g.transform.SetParent(parent.transform, false);
        else { g.SetActive(false); roots.Add(g); }
        return (T)Add(typeof(T), g);
    }

    /// <summary>The object a field holds, made now as a child named after the field when it is empty.</summary>
    public GameObject Obj(Component owner, string field)
    {
        var f = FieldOf(owner.GetType(), field);
        var v = f.GetValue(owner);
        if (v is GameObject g && g != null) return g;
        if (v is Component c && c != null) return c.gameObject;
        var made = Fill(owner, f);
        return made is GameObject mg ? mg : ((Component)made).gameObject;
    }

    /// <summary>Puts a script's object under the object that a field holds.</summary>
    public T Under<T>(Component owner, string field, T script) where T : Component
    {
        var parent = Obj(owner, field);
        script.transform.SetParent(parent.transform, false);
        return script;
    }

    /// <summary>Makes a field hold an object (or the object's component of the field's type).</summary>
    public void Set(Component owner, string field, object value)
    {
        var f = FieldOf(owner.GetType(), field);
        if (value is Component c && f.FieldType == typeof(GameObject)) value = c.gameObject;
        if (value is GameObject g && typeof(Component).IsAssignableFrom(f.FieldType)) value = g.GetComponent(f.FieldType);
        f.SetValue(owner, value);
    }

    public void Inactive(params GameObject[] objects) { foreach (var g in objects) inactive.Add(g); }
    public void Inactive(Component owner, params string[] fields) { foreach (var n in fields) inactive.Add(Obj(owner, n)); }

    static FieldInfo FieldOf(Type t, string name) =>
        t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        ?? throw new ArgumentException(t.Name + " has no field " + name);

    static bool Serialized(FieldInfo f) => !f.IsStatic && !f.IsInitOnly && !f.IsNotSerialized
        && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null);

    // What a null field gets: the scene's script of that type, the scene's PlayerInput, a new
    // child object (with the engine component asked for) or a blank asset, named after the field.
    object Fill(Component owner, FieldInfo f)
    {
        var t = f.FieldType;
        object v = null;
        if (t == typeof(string)) v = "";
        else if (typeof(MonoBehaviour).IsAssignableFrom(t) && t.Assembly == Game) v = single.TryGetValue(t, out var s) ? s : null;
        else if (t == typeof(PlayerInput)) v = Input;
        else if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
        {
            var g = new GameObject(f.Name);
            g.transform.SetParent(owner.transform, false);
            v = t == typeof(GameObject) ? g : t == typeof(Transform) || t == typeof(RectTransform) ? g.transform : (object)g.AddComponent(t);
        }
        else if (typeof(UnityEngine.Object).IsAssignableFrom(t) && !t.IsAbstract)
        {
            var a = (UnityEngine.Object)Activator.CreateInstance(t, true);
            a.name = f.Name;
            v = a;
        }
        if (v != null) f.SetValue(owner, v);
        return v;
    }

    /// <summary>Fills the empty fields, then switches on every object that the scene has active.</summary>
    public void Finish()
    {
        for (int i = 0; i < scripts.Count; i++)
            for (var t = scripts[i].GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Serialized(f)) continue;
                    var v = f.GetValue(scripts[i]);
                    if (v == null || (v is UnityEngine.Object o && o == null)) Fill(scripts[i], f);
                }
        foreach (var g in inactive) g.SetActive(false);
        foreach (var g in roots) if (!inactive.Contains(g)) g.SetActive(true);
    }
}
