// A stand-in for the Unity engine, which can't run here: only the members that the scripts in src/
// and their host (tests, example) call. The host sends messages, sets Time.deltaTime and holds keys
// in Input.keys; a sound is a console line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        /// <summary>
        /// Marks the object at once, so it tests false right away; Unity's Destroy waits until the
        /// end of the current frame.
        /// </summary>
        public static void Destroy(Object obj) { obj.destroyed = true; }

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Calls the public method on each component, with value, or with nothing where it takes no parameter.
        public void SendMessage(string methodName, object value = null)
        {
            if (!this) return;
            foreach (var component in components.ToList())
            {
                var method = component.GetType().GetMethod(methodName);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour { }
    public class Transform : Component { public Vector3 position; }
    public class Collider : Component { }
    public class Animator : Behaviour { }
    public class AudioClip : Object { }
    public class AnimationClip : Object { }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
    }

    public class AudioSource : Behaviour
    {
        // The sound device: the clip is written to the console instead.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) =>
            Console.WriteLine($"sound {clip.name} at {position}");
    }

    public enum WrapMode { Default = 0, Once = 1 }

    public class AnimationState
    {
        public string name;
        public int layer;
        public WrapMode wrapMode;
        internal bool playing;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        readonly List<AnimationState> states = new List<AnimationState>();

        public AnimationState this[string name] => states.Find(state => state.name == name);

        /// <summary>
        /// The clip argument is ignored and only a state named newName is stored, unlike Unity,
        /// which adds the clip itself under that name.
        /// </summary>
        public void AddClip(AnimationClip clip, string newName) => states.Add(new AnimationState { name = newName });

        public bool Play() => Play(clip.name);

        // Starts the state and stops the others on its layer.
        public bool Play(string animation)
        {
            var started = this[animation];
            if (started == null) return false;
            foreach (var state in states.Where(state => state.layer == started.layer)) state.playing = false;
            return started.playing = true;
        }

        public void Stop() => states.ForEach(state => state.playing = false);

        public bool isPlaying => states.Exists(state => state.playing);

        public bool IsPlaying(string name) => this[name]?.playing == true;
    }

    public static class Time { public static float deltaTime; }

    public static class Input
    {
        public static readonly HashSet<string> keys = new HashSet<string>();
        public static bool GetKey(string name) => keys.Contains(name);
    }

    public static class Application
    {
        public static string loadedLevelName;
        /// <summary>
        /// Only records the name; Unity's LoadLevel loads that scene.
        /// </summary>
        public static void LoadLevel(string name) { loadedLevelName = name; }
    }
}
