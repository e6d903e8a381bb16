// Plain stand-in for the Unity engine, not the engine: only the members that the scripts in src/
// call, plus objects and components that the host can make.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    }

    // Holds plain Euler angles in degrees.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
        public static float Sqrt(float f) => MathF.Sqrt(f);
    }

    public enum KeyCode { Escape }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 seconds, so every frame here lasts the same; Unity sets this from the real
        /// time of each frame.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Application
    {
        // Set by Quit, for the host to stop.
        public static bool quit;

        public static void Quit()
        {
            quit = true;
        }
    }

    // Answers from the current frame's input, which the host sets before each frame.
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<string> pressed = new HashSet<string>();

        /// <summary>
        /// Gives 0 for a name the host has not set this frame; Unity reads smoothed device input
        /// and throws for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
        public static bool GetButtonDown(string name) => pressed.Contains(name);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key.ToString());
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        // A new object belongs to the scene that is being made.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion localRotation;
        /// <summary>
        /// A plain field: setting it does not make this transform follow the parent, unlike Unity,
        /// where a child's world position follows its parent.
        /// </summary>
        public Transform parent;

        float yaw => localRotation.eulerAngles.y * MathF.PI / 180;
        /// <summary>
        /// Right and forward come from the yaw alone and ignore pitch and roll, unlike Unity's,
        /// which use the full rotation.
        /// </summary>
        public Vector3 right => new Vector3(MathF.Cos(yaw), 0, -MathF.Sin(yaw));
        public Vector3 forward => new Vector3(MathF.Sin(yaw), 0, MathF.Cos(yaw));

        public void Rotate(Vector3 eulers)
        {
            localRotation.eulerAngles += eulers;
        }

        public void Rotate(float x, float y, float z)
        {
            Rotate(new Vector3(x, y, z));
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    // Moves over a flat floor at y = 0.
    public class CharacterController : Collider
    {
        public bool isGrounded;
        internal readonly HashSet<SphereCollider> inside = new HashSet<SphereCollider>();

        public void Move(Vector3 motion)
        {
            Vector3 position = transform.position + motion;
            isGrounded = position.y <= 0;
            if (isGrounded)
            {
                position.y = 0;
            }
            transform.position = position;
        }
    }

    public class ScriptableObject
    {
    }

    public class Texture2D
    {
    }
}
