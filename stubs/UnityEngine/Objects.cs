// Stand-in for the Unity engine: only the members that the game's scripts call, plain.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object { public string name; }

    public class GameObject : Object
    {
        public Transform transform;
        public int layer;
        /// <summary>
        /// A plain public field here, so tests can create inactive objects directly; in Unity
        /// activeSelf is read-only and changes only through SetActive.
        /// </summary>
        public bool activeSelf = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManagement.SceneManager.objects.Add(this);
        }

        public GameObject gameObject => this;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only sends OnEnable to this object's own scripts when it turns on; Unity also sends
            // OnDisable when it turns off and reaches active children.
            bool becomesActive = value && !activeSelf;
            activeSelf = value;
            if (becomesActive) SendMessage("OnEnable");
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            (c as MonoBehaviour)?.Send("Awake");
            if (activeSelf) (c as MonoBehaviour)?.Send("OnEnable");
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A missing method is silently skipped; Unity's SendMessage logs an error by default when
        /// nothing receives it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) b.Send(methodName, value);
        }

        internal IEnumerable<T> InChildren<T>(bool includeInactive) =>
            includeInactive || activeInHierarchy
                ? components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.InChildren<T>(includeInactive)))
                : Enumerable.Empty<T>();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.InChildren<T>(includeInactive).ToArray();
    }

    public class Behaviour : Component { }

    public class Coroutine
    {
        internal static List<Coroutine> running = new List<Coroutine>();
        internal IEnumerator routine;
        internal bool done;

        // Waits while the coroutine it yielded runs, else goes on to its next yield.
        internal void Step()
        {
            if (done || routine.Current is Coroutine inner && !inner.done) return;
            done = !routine.MoveNext();
            if (done) running.Remove(this);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { routine = routine };
            Coroutine.running.Add(c);
            c.Step();
            return c;
        }

        // Calls an engine message such as Awake or OnTriggerEnter when the script has one.
        internal object Send(string methodName, object value = null)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            object[] args = m?.GetParameters().Length > 0 ? new[] { value } : null;
            return m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        internal List<Transform> children = new List<Transform>();
        Vector3 localPosition;
        Quaternion localRotation = Quaternion.identity;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : parent.rotation.inverse * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : parent.rotation.inverse * value;
        }

        // Keeps the world position and rotation.
        public void SetParent(Transform newParent)
        {
            (Vector3 p, Quaternion r) = (position, rotation);
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
            (position, rotation) = (p, r);
        }

        // Turns in its own space.
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
    }

    public class Camera : Behaviour { public Color backgroundColor; }
    public class Skybox : Behaviour { public Material material; }
    public class Collider : Component { }
    public class Material : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class ScriptableObject : Object { }
    public class SerializeField : Attribute { }
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    public class AudioSource : Behaviour
    {
        // No speaker is here, so the clip's name is printed.
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip.name);
    }

    public class TextAsset : Object
    {
        public string text;
        public TextAsset(string text) => this.text = text;
    }
}
