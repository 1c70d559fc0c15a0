// Stand-in for the Unity engine's maths, computed for real: vectors, Euler rotations in Unity's order
// (z, then x, then y), Mathf and colours.
using System;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public float magnitude => Mathf.Sqrt(x * x + y * y);
    public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Vector4
{
    public float x, y, z, w;
    public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
}

/// <summary>
/// Stores Euler angles in degrees, not the x, y, z, w components of Unity's Quaternion. Multiplying
/// a vector rotates it about z, then x, then y.
/// </summary>
public struct Quaternion
{
    float x, y, z;

    public static Quaternion Euler(float x, float y, float z) => new Quaternion { x = x, y = y, z = z };

    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        float s = Mathf.Sin(q.z * Mathf.Deg2Rad), c = Mathf.Cos(q.z * Mathf.Deg2Rad);
        v = new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
        s = Mathf.Sin(q.x * Mathf.Deg2Rad); c = Mathf.Cos(q.x * Mathf.Deg2Rad);
        v = new Vector3(v.x, v.y * c - v.z * s, v.y * s + v.z * c);
        s = Mathf.Sin(q.y * Mathf.Deg2Rad); c = Mathf.Cos(q.y * Mathf.Deg2Rad);
        return new Vector3(v.x * c + v.z * s, v.y, -v.x * s + v.z * c);
    }
}

public static class Mathf
{
    public const float Rad2Deg = (float)(180 / Math.PI);
    internal const float Deg2Rad = (float)(Math.PI / 180);
    public static float Atan2(float y, float x) => MathF.Atan2(y, x);
    public static float Sqrt(float f) => MathF.Sqrt(f);
    public static float Pow(float f, float p) => MathF.Pow(f, p);
    internal static float Sin(float f) => MathF.Sin(f);
    internal static float Cos(float f) => MathF.Cos(f);
    internal static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

    // Takes the short way round the 0/360 wrap.
    public static float LerpAngle(float a, float b, float t)
    {
        float delta = Repeat(b - a, 360f);
        if (delta > 180f) delta -= 360f;
        return a + delta * Math.Clamp(t, 0f, 1f);
    }
}

public struct Color
{
    public float r, g, b, a;
    public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static Color gray => new Color(0.5f, 0.5f, 0.5f);
}

public struct Color32
{
    public byte r, g, b, a;
    public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
}

public struct Ray
{
    public Vector3 origin, direction;
    public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
}

/// <summary>
/// Carries no point, distance or collider, unlike Unity's RaycastHit.
/// </summary>
public struct RaycastHit { }
