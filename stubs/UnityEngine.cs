// A plain stand-in for the part of the Unity engine's API that src/ calls. It is not the engine:
// no rendering, physics beyond box raycasts, audio or assets. Engine plays the host's part: Play
// starts a fresh scene, Frame runs one frame, Press holds a key or mouse button for the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator steps, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        /// <summary>
        /// Enters play mode: the objects left are ended, and the static state takes Unity's defaults.
        /// </summary>
        public static void Play()
        {
            SceneManager.LoadScene(0);
            keys.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
            AudioListener.pause = false;
            Application.isPlaying = true;
        }

        /// <summary>
        /// Start once, then Update, for every enabled script on an active object; then the waiting
        /// coroutines resume; then game time advances by seconds times Time.timeScale.
        /// </summary>
        public static void Frame(float seconds)
        {
            var scripts = Scripts();
            foreach (var s in scripts.Where(s => s.Live && !s.started))
            {
                s.started = true;
                s.Call("Start");
            }
            foreach (var s in scripts.Where(s => s.Live && s.started))
            {
                s.Call("Update");
            }
            // A coroutine ends with its object's deactivation or the scene's end, as in Unity.
            foreach (var r in routines.ToList())
            {
                if (r.due <= Time.time && routines.Remove(r) && r.owner.gameObject.activeSelf)
                {
                    Step(r.owner, r.steps);
                }
            }
            Time.time += seconds * Time.timeScale;
            keys.Clear();
        }

        /// <summary>
        /// Holds the key down from now until the end of the next frame, so a message sent before
        /// that frame sees it too (Unity sends OnMouse messages before Update).
        /// </summary>
        public static void Press(KeyCode key)
        {
            keys.Add(key);
        }

        internal static List<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        internal static void Step(MonoBehaviour owner, IEnumerator steps)
        {
            if (steps.MoveNext())
            {
                routines.Add((owner, steps, Time.time + (steps.Current is WaitForSeconds w ? w.seconds : 0)));
            }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
        public float magnitude => (float)Math.Sqrt(Dot(this, this));
        public Vector3 normalized => this * (1 / magnitude);

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Plane
    {
        public Vector3 normal;
        public float distance;

        public Plane(Vector3 inNormal, Vector3 inPoint)
        {
            normal = inNormal.normalized;
            distance = -Vector3.Dot(normal, inPoint);
        }

        public float GetDistanceToPoint(Vector3 point) => Vector3.Dot(normal, point) + distance;
    }

    public struct RaycastHit
    {
        public float distance;
    }

    public enum KeyCode { Escape, E, F, P, Q, Mouse0 }

    public enum CursorLockMode { None, Locked }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the named method on every script of this object.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var s in components.OfType<MonoBehaviour>().ToList())
            {
                s.Call(methodName);
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 right { get; private set; } = Vector3.right;
        public Vector3 up { get; private set; } = Vector3.up;
        public Vector3 forward { get; private set; } = Vector3.forward;

        public Vector3 TransformDirection(Vector3 direction)
        {
            return right * direction.x + up * direction.y + forward * direction.z;
        }

        /// <summary>
        /// Turns around the local axes by Euler angles in degrees: z first, then x, then y.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Vector3 Euler(Vector3 v)
            {
                Turn(ref v.x, ref v.y, zAngle);
                Turn(ref v.y, ref v.z, xAngle);
                Turn(ref v.z, ref v.x, yAngle);
                return TransformDirection(v);
            }
            Vector3 r = Euler(Vector3.right), u = Euler(Vector3.up), f = Euler(Vector3.forward);
            right = r;
            up = u;
            forward = f;
        }

        static void Turn(ref float a, ref float b, float degrees)
        {
            double rad = degrees * Math.PI / 180, cos = Math.Cos(rad), sin = Math.Sin(rad);
            (a, b) = ((float)(a * cos - b * sin), (float)(a * sin + b * cos));
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal bool Live => enabled && gameObject.activeSelf;

        /// <summary>
        /// Runs the coroutine at once up to its first yield; the frames resume it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Call(methodName));
        }

        internal object Call(string method)
        {
            return GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class BoxCollider : Component
    {
        public bool enabled = true;
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float aspect = 16f / 9;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000;
    }

    /// <summary>
    /// Records the clip last played; clips have no length here, so it stays playing.
    /// </summary>
    public class Animation : Behaviour
    {
        string clip;

        public void Play(string animation)
        {
            clip = animation;
        }

        public bool IsPlaying(string name) => clip == name;
    }

    public class Animator : Behaviour
    {
        readonly HashSet<int> triggers = new HashSet<int>();

        public static int StringToHash(string name) => name.GetHashCode();

        public void SetTrigger(string name)
        {
            SetTrigger(StringToHash(name));
        }

        public void SetTrigger(int id)
        {
            triggers.Add(id);
        }

        public bool GetBool(string name) => triggers.Contains(StringToHash(name));
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Cursor
    {
        public static bool visible;
        public static CursorLockMode lockState;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float timeScale;
    }

    public static class Application
    {
        public static bool isPlaying { get; internal set; }

        public static void Quit()
        {
            isPlaying = false;
        }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);

        public static bool GetMouseButtonDown(int button) => button == 0 && GetKeyDown(KeyCode.Mouse0);
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest enabled BoxCollider on an active object that the ray enters (axis-aligned
        /// box at its object's position plus center, of its size).
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            var d = direction.normalized;
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            var boxes = Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<BoxCollider>();
            foreach (var box in boxes.Where(b => b.enabled))
            {
                var c = box.transform.position + box.center;
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    float a = (c[i] - box.size[i] / 2 - origin[i]) / d[i], b = (c[i] + box.size[i] / 2 - origin[i]) / d[i];
                    near = Math.Max(near, Math.Min(a, b));
                    far = Math.Min(far, Math.Max(a, b));
                }
                if (near >= 0 && near <= far && near < hitInfo.distance)
                {
                    hitInfo.distance = near;
                }
            }
            return hitInfo.distance < float.PositiveInfinity;
        }
    }

    public static class GeometryUtility
    {
        /// <summary>
        /// Left, right, bottom, top, near and far planes of the camera's view, normals inward.
        /// </summary>
        public static Plane[] CalculateFrustumPlanes(Camera camera)
        {
            var t = camera.transform;
            var p = t.position;
            float tanV = (float)Math.Tan(camera.fieldOfView * Math.PI / 360), tanH = tanV * camera.aspect;
            return new[]
            {
                new Plane(t.right + t.forward * tanH, p),
                new Plane(t.forward * tanH - t.right, p),
                new Plane(t.up + t.forward * tanV, p),
                new Plane(t.forward * tanV - t.up, p),
                new Plane(t.forward, p + t.forward * camera.nearClipPlane),
                new Plane(t.forward * -1, p + t.forward * camera.farClipPlane),
            };
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// Ends the current objects (OnDestroy runs) and makes the index the active scene; no scene
        /// content is loaded.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (var s in Engine.Scripts())
            {
                s.Call("OnDestroy");
            }
            Engine.objects.Clear();
            Engine.routines.Clear();
            active.buildIndex = sceneBuildIndex;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string value = "";

        /// <summary>
        /// Null is kept as the empty string, as Unity's Text does.
        /// </summary>
        public string text
        {
            get => value;
            set => this.value = value ?? "";
        }
    }
}
