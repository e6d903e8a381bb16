// Plain stand-in for the Unity engine, not the engine: the loaded scene's objects, the frame that
// runs their scripts and sends trigger entries, and the build list of scenes that the host fills.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        // One frame: Start for new scripts, every Update, trigger entries, then a pending scene load.
        public static void Frame()
        {
            List<Component> components = objects.SelectMany(o => o.components).ToList();
            List<MonoBehaviour> scripts = components.OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                Send(script, "Update");
            }
            foreach (CharacterController controller in components.OfType<CharacterController>())
            {
                foreach (SphereCollider sphere in components.OfType<SphereCollider>())
                {
                    Vector3 d = controller.transform.position - sphere.transform.position;
                    bool inside = sphere.enabled && Mathf.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) <= sphere.radius;
                    if (!inside)
                    {
                        controller.inside.Remove(sphere);
                    }
                    else if (controller.inside.Add(sphere))
                    {
                        foreach (MonoBehaviour script in controller.gameObject.components.OfType<MonoBehaviour>())
                        {
                            Send(script, "OnTriggerEnter", sphere);
                        }
                    }
                }
            }
            SceneManager.LoadPending();
            Input.axes.Clear();
            Input.pressed.Clear();
        }

        // Scripts' messages are private, so they are found by name as the engine does.
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, args);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // Scene names, each with the code that makes its objects.
        public static readonly Dictionary<string, Action> buildList = new Dictionary<string, Action>();
        static string active;
        static string pending;

        public static Scene GetActiveScene() => new Scene { name = active };

        // The load happens at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            if (buildList.ContainsKey(sceneName))
            {
                pending = sceneName;
            }
            else
            {
                Console.Error.WriteLine($"Scene '{sceneName}' is not in the build list and cannot be loaded.");
            }
        }

        internal static void LoadPending()
        {
            if (pending == null)
            {
                return;
            }
            active = pending;
            pending = null;
            Engine.objects.Clear();
            buildList[active]();
        }
    }
}
