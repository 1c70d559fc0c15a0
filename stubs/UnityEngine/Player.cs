// Stand-in for the Unity engine's player services: time, input, prefs, the web request, the
// application and the log. What the device reports is set by the host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;

namespace UnityEngine;

public static class Time
{
    public static float deltaTime { get; internal set; }
}

public enum KeyCode { Escape }

public struct Touch
{
    public Vector2 position, deltaPosition;
}

public static class Input
{
    public static Vector3 acceleration;
    public static Touch[] touches = new Touch[0];
    // The keys released this frame; the host's frame step clears them.
    public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
    public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
}

public static class PlayerPrefs
{
    /// <summary>
    /// Kept in memory for the process only. Unity's PlayerPrefs are saved to disk.
    /// </summary>
    static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
    public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int v) ? v : defaultValue;
    public static void SetInt(string key, int value) => ints[key] = value;
    public static void DeleteAll() => ints.Clear();
}

// Makes the GET at once.
public class WWW
{
    static readonly HttpClient client = new HttpClient();
    public string text, error;

    public WWW(string url)
    {
        try
        {
            // Blocks until the body is read, where Unity's WWW loads in the background.
            using var response = client.GetAsync(url).Result;
            text = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
        }
        catch (Exception e)
        {
            error = e.GetBaseException().Message;
        }
    }
}

public enum RuntimePlatform { Android }

public enum SystemLanguage { Turkish, Unknown }

public static class Application
{
    /// <summary>
    /// Always Android here, on any machine. Unity reports the real platform.
    /// </summary>
    public static RuntimePlatform platform => RuntimePlatform.Android;

    public static SystemLanguage systemLanguage =>
        CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "tr" ? SystemLanguage.Turkish : SystemLanguage.Unknown;

    public static void Quit() => Debug.Log("Application.Quit");

    public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class SerializeField : Attribute { }

public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header) { }
}
