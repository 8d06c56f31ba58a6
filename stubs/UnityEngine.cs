// A plain stand-in for the Unity engine, with only the members that the scripts in src/ use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 zero => new Vector3();
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new();
        List<Component> components = new();

        public GameObject(string name) => this.name = name;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

        // On each component, private methods too
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A name no component has is silently skipped here, whereas Unity by default logs
                // a no-receiver error.
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Collider : Component { }
    public class Rigidbody : Component { public Vector3 velocity; }
    public class Collision { public GameObject gameObject; }
    public class AudioClip { public string name; }

    public class Transform
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);

        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }

    // The speaker's stand-in
    public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound: " + clip.name); }

    public static class Resources
    {
        public static T Load<T>(string path) where T : AudioClip, new()
            => File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav")) ? new T { name = path } : null;
    }

    public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    /// <summary>
    /// Fixed here, unlike Unity, where it is each frame's elapsed time.
    /// </summary>
    public static class Time { public static float deltaTime = 0.02f; }

    // The keyboard's stand-in: the host sets each axis
    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        /// <summary>
        /// An unset axis reads 0 in this stub, while Unity throws for an axis not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
