// A plain stand-in for the Unity engine, not rebuilt here: only what the scripts and the example host call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public struct Quaternion { public static Quaternion identity; }

public class Object
{
    public string name;
    public static implicit operator bool(Object o) => o != null && (o is not GameObject g || GameObject.scene.Contains(g));
    public static GameObject Instantiate(GameObject original) => Instantiate(original, original.transform.position, Quaternion.identity);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { name = original.name + "(Clone)", tag = original.tag, layer = original.layer };
        foreach (var component in original.components)
        {
            var clone = (Component) component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        copy.transform.position = position;
        GameObject.scene.Add(copy);
        copy.SendMessage("Start");
        return copy;
    }

    /// <summary>
    /// Removal is immediate in this stub, unlike Unity, which destroys the object at the end of the
    /// current frame.
    /// </summary>
    public static void Destroy(GameObject gameObject) => GameObject.scene.Remove(gameObject);
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public string tag;
    public int layer;
    public Transform transform = new();
    public List<Component> components = new();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindWithTag(string tag) => scene.Find(g => g.tag == tag);

    public void SendMessage(string methodName, params object[] parameters)
    {
        foreach (var component in components.ToList()) component.GetType().GetMethod(methodName)?.Invoke(component, parameters);
    }

    public static void Frame()
    {
        Time.deltaTime = Time.timeScale / 60;
        foreach (var g in scene.ToList()) if (g) g.SendMessage("Update");
        if (Time.deltaTime == 0) return;
        foreach (var body in scene.SelectMany(g => g.components.OfType<Rigidbody>()))
        {
            body.velocity.y -= 9.81f * Time.deltaTime;
            body.transform.position += body.velocity * Time.deltaTime;
        }
        var colliders = scene.SelectMany(g => g.components.OfType<Collider>()).ToList();
        foreach (var a in colliders) foreach (var b in colliders)
        {
            var d = b.transform.position - a.transform.position;
            float overlapX = (a.size.x + b.size.x) / 2 - System.Math.Abs(d.x), overlapY = (a.size.y + b.size.y) / 2 - System.Math.Abs(d.y);
            if (a == b || overlapX <= 0 || overlapY <= 0 || !a.gameObject || !b.gameObject) continue;
            // This is sent every frame that the boxes overlap, unlike Unity, which sends
            // OnCollisionEnter and OnTriggerEnter only when the contact begins.
            if (a.isTrigger || b.isTrigger) a.gameObject.SendMessage("OnTriggerEnter", b);
            else a.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = b });
            var body = a.GetComponent<Rigidbody>();
            if (body == null || b.isTrigger || b.GetComponent<Rigidbody>() != null) continue;
            if (overlapX < overlapY) { if (body.velocity.x * d.x > 0) body.velocity.x = -body.velocity.x; }
            else if (body.velocity.y * d.y > 0) body.velocity.y = -body.velocity.y;
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform
{
    public Vector3 position;
    public void Translate(Vector3 translation) => position += translation;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force) => velocity += force * 0.02f;
}

public class Collider : Component
{
    public bool isTrigger;
    public Vector3 size = new(1, 1, 1);
}

public class Collision { public Collider collider; }

public static class Random
{
    static System.Random random = new();
    public static float value => (float) random.NextDouble();
}

public static class Time { public static float deltaTime, timeScale = 1; }

public static class LayerMask
{
    public static int NameToLayer(string layerName) => System.Array.IndexOf(new[] { "Default", "Wall", "Balls" }, layerName);
}

public static class Application
{
    public static string loadedLevelName;
    /// <summary>
    /// Only clears the scene and records the name; unlike Unity, no scene is loaded.
    /// </summary>
    public static void LoadLevel(string name) { GameObject.scene.Clear(); loadedLevelName = name; }
}

public static class Input
{
    public static string inputString = "";
    /// <summary>
    /// The axis name is ignored: any 'd' in the line gives 1, otherwise any 'a' gives -1.
    /// </summary>
    public static float GetAxisRaw(string axisName) => inputString.Contains('d') ? 1 : inputString.Contains('a') ? -1 : 0;
    public static bool GetButtonUp(string buttonName) => inputString.Contains(' ');
}
