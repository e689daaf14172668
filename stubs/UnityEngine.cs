// Stand-in for the game engine's API, and for two of its classes that src/MoreMountains/CorgiEngine
// names: plain objects with the members that src/ calls, and the few that the engine's part
// (example/, tests) sets. No renderer, physics engine or editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only null gives false here; in Unity a destroyed object also tests false.
        /// </summary>
        public static implicit operator bool(Object exists) => exists is not null;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new();
        public bool activeSelf = true;
        public readonly Transform transform;

        public GameObject() => transform = AddComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() => !gameObject.activeSelf ? new T[0] : gameObject.components.OfType<T>()
            .Concat(transform.Cast<Transform>().SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();

        public void SendMessage(string methodName)
        {
            if (!gameObject.components.ToArray().Aggregate(false, (found, component) => component.Call(methodName) | found))
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal bool Call(string methodName)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(this, null);
            return method != null;
        }
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = new(1, 1, 1);
        public Quaternion rotation;

        /// <summary>
        /// Sums local positions only; Unity also applies the parents' rotation and scale.
        /// </summary>
        public Vector3 position => (parent ? parent.position : Vector3.zero) + localPosition;
        /// <summary>
        /// The local position is kept, and the child is not removed from a former parent's list,
        /// unlike Unity, which keeps the world position and detaches the child.
        /// </summary>
        public void SetParent(Transform value) => (parent = value).children.Add(this);

        public int childCount => children.Count;

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }

    public record struct Vector2(float x, float y)
    {
        public static Vector2 zero => default;
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => (Vector3)a + ((Vector3)b - a) * Math.Clamp(t, 0, 1);
        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
    }

    public record struct Vector3(float x, float y, float z = 0)
    {
        public static Vector3 zero => default;
        public static Vector3 forward => new(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    }

    /// <summary>A rotation about one axis, held as its Euler angles in degrees.</summary>
    public record struct Quaternion(Vector3 eulerAngles)
    {
        public static Quaternion AngleAxis(float angle, Vector3 axis) => new(axis * angle);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color green => new(0, 1, 0, 1);
    }

    public static class Mathf
    {
        public const float Rad2Deg = 180 / MathF.PI;
        public static float Atan2(float y, float x) => MathF.Atan2(y, x);
        public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    /// <summary>This frame's input; mouseDown and mouseUp are the left button's.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseDown, mouseUp;
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
    }

    public record struct Touch(int fingerId, Vector2 position, TouchPhase phase);

    public enum TouchPhase { Began, Ended }

    /// <summary>Orthographic: screen, viewport (0 to 1) and world points convert into each other.</summary>
    public class Camera : Component
    {
        /// <summary>
        /// A plain field that the tests set; in Unity, main is a read-only property that finds the
        /// enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main;
        public float orthographicSize = 5;
        public int pixelWidth = 800, pixelHeight = 600;

        private Vector3 Extent => new(2 * orthographicSize * pixelWidth / pixelHeight, 2 * orthographicSize, 1);

        public Vector3 ScreenToViewportPoint(Vector3 p) => new(p.x / pixelWidth, p.y / pixelHeight, p.z);
        public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
        public Vector3 ViewportToWorldPoint(Vector3 p) => transform.position + new Vector3((p.x - 0.5f) * Extent.x, (p.y - 0.5f) * Extent.y, p.z);
        public Vector3 WorldToViewportPoint(Vector3 p) =>
            new((p.x - transform.position.x) / Extent.x + 0.5f, (p.y - transform.position.y) / Extent.y + 0.5f, p.z - transform.position.z);
    }

    public abstract class Collider2D : Component
    {
        protected Collider2D() => Physics2D.colliders.Add(this);
        public abstract bool OverlapPoint(Vector2 point);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new(1, 1);
        public override bool OverlapPoint(Vector2 point) =>
            Math.Abs(point.x - transform.position.x) <= size.x / 2 && Math.Abs(point.y - transform.position.y) <= size.y / 2;
    }

    public record struct RaycastHit2D(Collider2D collider);

    /// <summary>No physics engine: a ray gives the collider under its origin, the one added last on top.</summary>
    public static class Physics2D
    {
        internal static readonly List<Collider2D> colliders = new();
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new(colliders.LastOrDefault(c => c.OverlapPoint(origin)));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawLine(Vector3 from, Vector3 to) => Console.WriteLine($"line {from} to {to} {color}");
    }

    public class Sprite : Object { }

    public static class Application
    {
        public static readonly List<string> scenesInBuild = new();
        public static bool CanStreamedLevelBeLoaded(string levelName) => scenesInBuild.Contains(levelName);
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    public class ExecuteInEditMode : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        private static Scene active;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// The scene changes at once, and a name not in the build leaves it unchanged without a
        /// message; Unity finishes the load in the next frame and logs an error for a scene not in
        /// the build.
        /// </summary>
        public static void LoadScene(string sceneName) => active = Application.CanStreamedLevelBeLoaded(sceneName) ? new(sceneName) : active;
    }
}

namespace MoreMountains.CorgiEngine
{
    public class CheckPoint : UnityEngine.MonoBehaviour { }

    public class Character : UnityEngine.MonoBehaviour { }
}
