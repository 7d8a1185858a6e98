// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public enum KeyCode { LeftShift }
    public enum CursorLockMode { None, Locked, Confined }
    public enum CollisionFlags { None, CollidedBelow }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 up => new(0, 1, 0);
        public Vector3 normalized => this * (x == 0 && y == 0 && z == 0 ? 0 : 1 / MathF.Sqrt(x * x + y * y + z * z));
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
        public static Color white => new(1, 1, 1, 1);
        public static Color yellow => new(1, 0.92f, 0.016f, 1);
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) => (this.origin, this.direction) = (origin, direction);
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Cursor
    {
        public static bool visible;
        public static CursorLockMode lockState;
    }

    public static class Application
    {
        public static event Action quitting;
        /// <summary>
        /// Quit only raises quitting here and leaves it to the handlers to end the program, where
        /// Unity's Quit closes the player itself.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<KeyCode> keys = new();
        public static bool buttonDown;
        public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// The button number is ignored, so every button reports the same press, unlike Unity,
        /// which tracks each button apart.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => buttonDown;
    }

    public class Object
    {
        public string name;
        public static List<Object> kept = new();
        /// <summary>
        /// Destroy removes a GameObject at once and does nothing to a component, unlike Unity,
        /// which destroys components too and waits until the current updates end.
        /// </summary>
        public static void Destroy(Object obj) => GameObject.all.Remove(obj as GameObject);
        public static void DontDestroyOnLoad(Object target) => kept.Add(target);
    }

    public class GameObject : Object
    {
        public static List<GameObject> all = new();
        public string tag;
        public Transform transform = new();
        List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public static GameObject Find(string name) => all.Find(g => g.name == name);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public void SendMessage(string methodName) => components.ForEach(c => Call(c, methodName));

        static void Call(Component c, string methodName) =>
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = new() { w = 1 };

        const float degree = MathF.PI / 180;
        static N.Quaternion Euler(float x, float y, float z) => N.Quaternion.CreateFromYawPitchRoll(y * degree, x * degree, z * degree);
        static float Degrees(float radians) => (radians / degree + 360) % 360;
        N.Quaternion turn
        {
            get => new(rotation.x, rotation.y, rotation.z, rotation.w);
            set => rotation = new() { x = value.X, y = value.Y, z = value.Z, w = value.W };
        }

        public Vector3 eulerAngles
        {
            get
            {
                Vector3 f = forward, r = TransformDirection(new Vector3(1, 0, 0)), u = TransformDirection(Vector3.up);
                return new Vector3(Degrees(MathF.Atan2(-f.y, MathF.Sqrt(f.x * f.x + f.z * f.z))), Degrees(MathF.Atan2(f.x, f.z)), Degrees(MathF.Atan2(r.y, u.y)));
            }
            set => turn = Euler(value.x, value.y, value.z);
        }

        public Vector3 forward => TransformDirection(new Vector3(0, 0, 1));
        public void Rotate(float xAngle, float yAngle, float zAngle) => turn *= Euler(xAngle, yAngle, zAngle);

        public Vector3 TransformDirection(Vector3 direction)
        {
            var v = N.Vector3.Transform(new N.Vector3(direction.x, direction.y, direction.z), turn);
            return new Vector3(v.X, v.Y, v.Z);
        }
    }

    public class Camera : Component
    {
        public static Camera main => GameObject.all.Find(g => g.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public class Collider : Component
    {
        public Vector3 size;
    }

    public static class Physics
    {
        /// <summary>
        /// Colliders here are world-aligned boxes that ignore rotation, and a ray starting inside
        /// one hits it, unlike Unity, whose box colliders turn with the object and whose raycasts
        /// miss colliders around their origin.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new();
            foreach (var c in GameObject.all.Select(g => g.GetComponent<Collider>()).Where(c => c != null))
            {
                float near = 0, far = maxDistance;
                for (int i = 0; i < 3; i++)
                {
                    float o = Axis(ray.origin, i), d = Axis(ray.direction, i), p = Axis(c.transform.position, i), h = Axis(c.size, i) / 2;
                    near = Math.Max(near, Math.Min((p - h - o) / d, (p + h - o) / d));
                    far = Math.Min(far, Math.Max((p - h - o) / d, (p + h - o) / d));
                }
                if (near <= far)
                {
                    (maxDistance, hitInfo.collider) = (near, c);
                }
            }
            return hitInfo.collider != null;
        }

        static float Axis(Vector3 v, int i) => i == 0 ? v.x : i == 1 ? v.y : v.z;
    }

    public class CharacterController : Component
    {
        public CollisionFlags collisionFlags;

        // Each of x, y and z on its own, unless a collider is in the way.
        public void Move(Vector3 motion)
        {
            collisionFlags = CollisionFlags.None;
            foreach (var step in new[] { new Vector3(motion.x, 0, 0), new Vector3(0, motion.y, 0), new Vector3(0, 0, motion.z) })
            {
                // A blocked axis does not move at all, where Unity's controller moves up to the
                // contact and slides.
                if (!Physics.Raycast(new Ray(transform.position, step.normalized), out _, MathF.Abs(step.x + step.y + step.z)))
                {
                    transform.position += step;
                }
                else if (step.y < 0)
                {
                    collisionFlags = CollisionFlags.CollidedBelow;
                }
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The example loads it at the end of the frame.
        public static string loading;
        public static void LoadScene(string sceneName) => loading = sceneName;
    }
}
