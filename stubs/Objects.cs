// A plain stand-in of the Unity engine, which can't be had here: objects, components and coroutines,
// with only the members that src/ and the player call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Makes a GameObject named after the original, at that position and rotation, in the scene.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, which copies the original's components and children, the clone here
            // gets only a new Transform, with the same "(Clone)" name Unity gives.
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        public static implicit operator bool(Object obj)
        {
            // Only a null reference gives false here; Unity also gives false for a destroyed
            // object.
            return !ReferenceEquals(obj, null);
        }
    }

    public class GameObject : Object
    {
        // Every GameObject made so far, in the order made; the player clears it for a new scene.
        public static readonly List<GameObject> scene = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            this.transform = this.AddComponent<Transform>();
            scene.Add(this);
        }

        public Component AddComponent(Type type)
        {
            // Unlike Unity, this sends no Awake or OnEnable to a new MonoBehaviour.
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)this.AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return this.components.Find(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)this.GetComponent(typeof(T));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
    }

    public class MonoBehaviour : Component
    {
        private readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            if (!coroutine.finished)
                this.coroutines.Add(coroutine);
            return coroutine;
        }

        // Called by the player once a frame: resumes each routine whose wait is over.
        public void ResumeCoroutines()
        {
            foreach (Coroutine coroutine in this.coroutines.ToArray())
                coroutine.ResumeIfReady();
            this.coroutines.RemoveAll(c => c.finished);
        }
    }

    public sealed class Coroutine
    {
        private readonly IEnumerator routine;
        private float resumeAt;
        internal bool finished;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
            this.Step();
        }

        private void Step()
        {
            this.finished = !this.routine.MoveNext();
            WaitForSeconds wait = this.routine.Current as WaitForSeconds;
            if (wait != null)
                this.resumeAt = Time.time + wait.seconds;
        }

        internal void ResumeIfReady()
        {
            Coroutine other = this.routine.Current as Coroutine;
            if (other != null ? other.finished : Time.time >= this.resumeAt)
                this.Step();
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class GUISkin : Object { }
    public class AudioClip : Object { }
    public class Collider : Component { }

    public class GUIStyle
    {
        public string name;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Light : Component
    {
        public float intensity = 1;
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    public class GUITexture : Component
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class AudioSource : Component
    {
        // Each clip played, in order.
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            // Records the clip where Unity would play it.
            this.played.Add(clip);
        }
    }

    public class Collision
    {
        public ContactPoint[] contacts;
        public Vector3 relativeVelocity;
    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
    }

    public static class Time
    {
        // Set by the player each frame.
        public static float time;
        public static float deltaTime;
    }

    public static class Input
    {
        // The value that the player holds on each axis.
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            float value;
            // An axis never set reads 0 here, where Unity throws for an axis not set up in its
            // input settings.
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }
    }

    public static class Application
    {
        // The level last loaded, -1 until one is.
        public static int loadedLevel = -1;

        public static void LoadLevel(int index)
        {
            // Only records the index; unlike Unity, no scene is loaded.
            loadedLevel = index;
        }
    }
}
