// Stand-in for the Unity engine (not rebuilt): what the scripts in src/ and a host laying a scene call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public override string ToString() => $"({x}, {y}, {z})";
}

// Straight down through origin.
public struct Ray { public Vector3 origin; }

public struct RaycastHit { public Vector3 point; public Collider collider; }

public enum RigidbodyConstraints { None = 0, FreezePositionY = 4 }

public class GameObject
{
    public static readonly List<GameObject> scene = new();
    private readonly List<Component> components = new();
    /// <summary>
    /// Any string is accepted as a tag here, unlike Unity, which rejects a tag not defined in the
    /// project.
    /// </summary>
    public string tag = "Untagged";
    public Transform transform = new();

    public GameObject() { scene.Add(this); }

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Collider : Component { }

public class Rigidbody : Component { public Vector3 velocity; public bool useGravity = true; public RigidbodyConstraints constraints; }

public class Renderer : Component { public Material material; }

public class Material { public string name; }

public class Transform { public Vector3 position, localScale = new(1, 1, 1); }

// Looks down: pixel (x, y) lies over world (x, z).
public class Camera
{
    public static Camera main = new();
    public Ray ScreenPointToRay(Vector3 pixel) => new() { origin = new(pixel.x, 0, pixel.y) };
}

public static class Physics
{
    // The highest collider whose box (position ± localScale / 2) lies under the ray.
    public static bool Raycast(Ray ray, out RaycastHit hit)
    {
        hit = default;
        foreach (var gameObject in GameObject.scene)
        {
            Vector3 p = gameObject.transform.position, s = gameObject.transform.localScale;
            var collider = gameObject.GetComponent<Collider>();
            float top = p.y + s.y / 2;
            if (collider != null && Math.Abs(ray.origin.x - p.x) <= s.x / 2 && Math.Abs(ray.origin.z - p.z) <= s.z / 2
                && (hit.collider == null || top > hit.point.y))
                hit = new() { point = new(ray.origin.x, top, ray.origin.z), collider = collider };
        }
        return hit.collider != null;
    }
}

// Mouse button 0 in this frame, as the host sets it.
public static class Input
{
    public static Vector3 mousePosition;
    public static bool held, pressed, released;
    /// <summary>
    /// Only button 0 can read as down here, unlike Unity, where the other mouse buttons report
    /// their own state.
    /// </summary>
    public static bool GetMouseButton(int button) => button == 0 && held;
    public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
    public static bool GetMouseButtonUp(int button) => button == 0 && released;
}

public static class Resources
{
    /// <summary>
    /// A name counts as found only if a .mat file sits in Resources beside the build output, and a
    /// new Material with that name is returned, unlike Unity, which loads the asset from the
    /// project's Resources folders.
    /// </summary>
    public static object Load(string name) =>
        File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", name + ".mat")) ? new Material { name = name } : null;
}

// Records what it is asked; opens nothing.
public static class Application
{
    public static int loadedLevel;
    public static string openedURL;
    public static void LoadLevel(int index) => loadedLevel = index;
    public static void OpenURL(string url) => openedURL = url;
}
