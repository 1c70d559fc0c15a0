// Stand-in for the Unity engine's physics, rendering and sound components: plain state, with the
// raycast computed against boxes about each object's position. No renderer and no sound device.
using System;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// ScreenPointToRay adds the screen point to the camera's position as a world offset, where Unity
/// projects it through the camera's view.
/// </summary>
public class Camera : Behaviour
{
    // Casts from the screen point along the camera's forward.
    public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position + position, transform.forward);
}

public static class Physics
{
    /// <summary>
    /// Only enabled BoxColliders count here. Unity tests every collider type.
    /// </summary>
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = new RaycastHit();
        return Host.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<BoxCollider>())
            .Any(box => box.enabled && box.Distance(origin, direction) <= maxDistance);
    }
}

public class Collider : Behaviour { }

public class BoxCollider : Collider
{
    public Vector3 size = new Vector3(1, 1, 1);

    // How far along the ray it enters the box, or infinity if it misses.
    internal float Distance(Vector3 origin, Vector3 direction)
    {
        var c = transform.position;
        float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
        float[] lo = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 }, hi = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
        float near = 0, far = float.PositiveInfinity;
        for (int i = 0; i < 3; i++)
        {
            if (d[i] == 0)
            {
                if (o[i] < lo[i] || o[i] > hi[i]) return float.PositiveInfinity;
                continue;
            }
            float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
        }
        return near <= far ? near : float.PositiveInfinity;
    }
}

public class Collision
{
    public GameObject gameObject;
}

/// <summary>
/// Velocity is plain state here and nothing applies it, where Unity's physics moves a non-kinematic
/// body.
/// </summary>
public class Rigidbody : Component
{
    public Vector3 velocity;
    public bool isKinematic;
}

public enum LightShadows { None, Hard }

public class Light : Behaviour
{
    public LightShadows shadows;
}

public class MeshRenderer : Component
{
    public int lightmapIndex = -1;
    public Vector4 lightmapTilingOffset;
    public bool isPartOfStaticBatch { get; internal set; }
}

public static class StaticBatchingUtility
{
    public static void Combine(GameObject staticBatchRoot)
    {
        foreach (var o in Host.objects.Where(o => o.transform.Under(staticBatchRoot.transform)))
            foreach (var r in o.components.OfType<MeshRenderer>()) r.isPartOfStaticBatch = true;
    }
}

public class Texture2D : Object { }

public class LightmapData
{
    public Texture2D lightmapFar;
}

public static class LightmapSettings
{
    public static LightmapData[] lightmaps = new LightmapData[0];
}

public class Material : Object
{
    public Color color;
}

public class AudioSource : Behaviour
{
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
    public void Pause() => isPlaying = false;
}
