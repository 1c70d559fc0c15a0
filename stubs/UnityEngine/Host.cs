// Stand-in for the Unity player: the host's side of the engine, run by the start and the tests.
// Loop time is the host's own: nothing here reads the wall clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Host
{
    internal static readonly List<GameObject> objects = new List<GameObject>();
    internal static readonly List<(float at, MonoBehaviour script, string method)> invokes = new List<(float, MonoBehaviour, string)>();
    internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
    internal static float time;

    // Runs that many frames of dt seconds each.
    public static void Step(float dt, int frames = 1)
    {
        for (int f = 0; f < frames; f++)
        {
            var running = coroutines.ToList();
            Time.deltaTime = dt;
            time += dt;
            Each(mb => !mb.awake, mb => mb.Wake());
            Each(mb => !mb.started && mb.enabled, mb => { mb.started = true; mb.Call("Start"); });
            Each(mb => mb.enabled, mb => mb.Call("FixedUpdate"));
            Each(mb => mb.enabled, mb => mb.Call("Update"));
            foreach (var due in invokes.Where(i => i.at <= time).OrderBy(i => i.at).ToList())
            {
                invokes.Remove(due);
                due.script.Call(due.method);
            }
            foreach (var co in running)
                if (!co.MoveNext()) coroutines.Remove(co);
            Input.keysUp.Clear();
        }
    }

    static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> act)
    {
        foreach (var mb in objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            if (mb.gameObject.activeSelf && when(mb)) act(mb);
    }

    // Sets a script's field, public or private, as a scene file does.
    public static void SetField(Component script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);

    // Unloads the scene, as its scripts see it, and drops the pending Invokes and coroutines.
    public static void Clear()
    {
        foreach (var o in objects.ToList()) o.SetActive(false);
        objects.Clear();
        invokes.Clear();
        coroutines.Clear();
        time = 0;
    }
}
