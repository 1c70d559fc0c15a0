// Stand-in for the Unity engine's objects and components: not Unity, only what the game's scripts call.
// One open scene; this stand-in keeps no parent transforms: local values are world values.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// True for any non-null reference. Unity's also gives false for a destroyed object.
    /// </summary>
    public static implicit operator bool(Object o) => o != null;

    /// <summary>
    /// Does nothing here. Unity keeps the object alive across scene loads.
    /// </summary>
    public static void DontDestroyOnLoad(Object target) { }
}

public class GameObject : Object
{
    internal readonly List<Component> components = new List<Component>();
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Host.objects.Add(this);
    }

    /// <summary>
    /// Unity runs Awake and OnEnable inside AddComponent on an active object. This only attaches
    /// the script, which wakes on the next Host.Step.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

    public void SetActive(bool value)
    {
        if (activeSelf == value) return;
        activeSelf = value;
        foreach (var mb in components.OfType<MonoBehaviour>().ToList())
        {
            if (!value) { if (mb.awake && mb.enabled) mb.Call("OnDisable"); }
            else if (!mb.awake) mb.Wake();
            else if (mb.enabled) mb.Call("OnEnable");
        }
    }

    /// <summary>
    /// A message that no script receives passes silently here, where Unity by default logs an
    /// error.
    /// </summary>
    public void SendMessage(string methodName, params object[] args)
    {
        foreach (var mb in components.OfType<MonoBehaviour>().ToList()) mb.Call(methodName, args);
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    // Itself first, then the objects under it.
    public T GetComponentInChildren<T>() =>
        Host.objects.Where(o => o.transform.Under(transform)).OrderBy(o => o != gameObject)
            .Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
}

public class Behaviour : Component
{
    bool on = true;

    public bool enabled
    {
        get => on;
        set
        {
            if (on == value) return;
            on = value;
            if (this is MonoBehaviour mb && mb.awake && gameObject.activeSelf) mb.Call(value ? "OnEnable" : "OnDisable");
        }
    }
}

public class MonoBehaviour : Behaviour
{
    internal bool awake, started;

    public void Invoke(string methodName, float time) => Host.invokes.Add((Host.time + time, this, methodName));

    public void StartCoroutine(System.Collections.IEnumerator routine)
    {
        if (routine.MoveNext()) Host.coroutines.Add(routine);
    }

    internal void Wake()
    {
        awake = true;
        Call("Awake");
        if (enabled) Call("OnEnable");
    }

    // Calls the script's method of that name, of any access, that takes these arguments.
    internal void Call(string methodName, params object[] args)
    {
        for (var t = GetType(); t != null; t = t.BaseType)
        {
            var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
            if (m == null) continue;
            try { m.Invoke(this, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            return;
        }
    }
}

public class Transform : Component
{
    Vector3 angles;
    public Transform parent;
    public Vector3 position;

    public Vector3 localPosition { get => position; set => position = value; }

    public Vector3 eulerAngles
    {
        get => angles;
        set => angles = new Vector3(Mathf.Repeat(value.x, 360f), Mathf.Repeat(value.y, 360f), Mathf.Repeat(value.z, 360f));
    }

    public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

    internal Vector3 forward => Quaternion.Euler(angles.x, angles.y, angles.z) * Vector3.forward;

    public void LookAt(Transform target)
    {
        var d = target.position - position;
        eulerAngles = new Vector3(-Mathf.Atan2(d.y, Mathf.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
    }

    internal bool Under(Transform root) => this == root || (parent != null && parent.Under(root));
}
