// Stand-in for the Unity engine: objects, components and the plain components the scripts use.
// There is no hierarchy, so an object's local position is its position.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Takes effect at the end of the frame: the object leaves the scene and its components stop.</summary>
        public static void Destroy(GameObject obj) => Engine.doomed.Add(obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; } = new Transform();
        public bool activeSelf { get; private set; } = true;

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>Deactivating stops the coroutines of the object's scripts, as in Unity.</summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
            {
                foreach (var behaviour in components.OfType<MonoBehaviour>())
                {
                    behaviour.StopAllCoroutines();
                }
            }
        }

        /// <summary>Adds the component; a script gets its Awake at once.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            (component as MonoBehaviour)?.Call("Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>The first active object in the scene with that name, or null.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        /// <summary>Calls the method of that name, private ones too, on each script of an active object.</summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activeSelf)
            {
                return;
            }
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform
    {
        public Vector3 position { get; set; }

        public Vector3 localPosition
        {
            get => position;
            set => position = value;
        }

        /// <summary>Moves by translation; with no rotation, local axes are the world's.</summary>
        public void Translate(Vector3 translation) => position = position + translation;
    }

    /// <summary>Holds the body's values; the physics engine is not rebuilt.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;
    }

    public class Collider2D : Component
    {
    }

    /// <summary>A blank placeholder clip with a name.</summary>
    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    /// <summary>Stands in for the sound device: prints the clip's name.</summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("[sound] " + clip.name);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
