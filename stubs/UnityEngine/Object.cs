// A plain stand-in for the Unity engine: the base object types and the components that only
// hold state (no physics simulation, rendering or sound output).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        /// <summary>
        /// Removes a component from its object, or an object and its children from the scene.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is Component component && !(component is Transform))
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                PlayerLoop.components.Remove(component);
            }
            else if (obj is GameObject gameObject)
            {
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                DestroyTree(gameObject);
            }
        }

        private static void DestroyTree(GameObject gameObject)
        {
            gameObject.destroyed = true;
            GameObject.all.Remove(gameObject);
            foreach (Component component in gameObject.components)
            {
                component.destroyed = true;
                PlayerLoop.components.Remove(component);
            }
            foreach (Transform child in gameObject.transform.children)
            {
                DestroyTree(child.gameObject);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Rigidbody : Component
    {
        private Vector3 force;

        public void AddForce(Vector3 force)
        {
            this.force += force;
        }

        public Vector3 GetAccumulatedForce()
        {
            return force;
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays nothing: it only keeps what was asked of it.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        /// <summary>
        /// A clip here has no length, so a one-shot leaves the source as it was.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
