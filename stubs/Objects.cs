// Stand-in for the Unity engine (no registry serves it): the objects, components and the frame loop
// that the game's scripts call, and no more. It renders nothing, plays no audio and no animation clips.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string ownName;
        public virtual string name { get { return ownName; } set { ownName = value; } }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

        public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }

        /// <summary>The object and every object below it.</summary>
        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToList())
                foreach (GameObject g in child.gameObject.Tree()) yield return g;
        }

        internal IEnumerable<MonoBehaviour> Behaviours() { return components.OfType<MonoBehaviour>(); }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            List<GameObject> was = Tree().Where(g => g.activeInHierarchy).ToList();
            activeSelf = value;
            if (!value)
            {
                foreach (GameObject g in was)
                {
                    foreach (AudioSource a in g.components.OfType<AudioSource>()) a.Stop();
                    foreach (MonoBehaviour b in g.Behaviours().Where(b => b.awoken)) b.Call("OnDisable");
                }
            }
            else if (Engine.loaded)
            {
                foreach (GameObject g in Tree().Where(g => g.activeInHierarchy).ToList())
                    foreach (MonoBehaviour b in g.Behaviours().ToList()) Engine.Wake(b);
            }
        }

        /// <summary>Calls the method on every script of this object, as an animation event or a button does.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped silently here, where Unity by default logs an
            // error.
            foreach (MonoBehaviour b in Behaviours().ToList()) b.Call(methodName, value == null ? new object[0] : new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Unity calls the scripts' own methods by name, private ones too; missing ones are skipped.</summary>
        internal void Call(string method, params object[] args)
        {
            MethodInfo m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length >= args.Length);
            if (m == null) return;
            object[] all = m.GetParameters().Select((p, i) => i < args.Length ? Convert.ChangeType(args[i], p.ParameterType) : p.DefaultValue).ToArray();
            try { m.Invoke(m.IsStatic ? null : this, all); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
        }
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        internal Vector3 lossyScale
        {
            get { Vector3 p = parent == null ? new Vector3(1, 1, 1) : parent.lossyScale; return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z); }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform p)
        {
            Vector3 world = position;
            if (parent != null) parent.children.Remove(this);
            parent = p;
            if (p != null) p.children.Add(this);
            position = world;
        }
    }

    /// <summary>The host's side: the scene's objects and the frame loop.</summary>
    public static class Engine
    {
        internal class Invoke { public MonoBehaviour owner; public string method; public float due, rate; }
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Invoke> invokes = new List<Invoke>();
        internal static bool loaded;

        public static IEnumerable<GameObject> Objects { get { return objects; } }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
            // OnEnable is called here even on a script whose enabled is false, unlike in Unity.
            b.Call("OnEnable");
        }

        static List<MonoBehaviour> Live()
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.Behaviours()).ToList();
        }

        /// <summary>One frame: input is already set; Starts due, Updates, invokes, OnGUIs.</summary>
        public static void Frame()
        {
            if (!loaded)
            {
                loaded = true;
                foreach (MonoBehaviour b in Live()) Engine.Wake(b);
            }
            foreach (MonoBehaviour b in Live().Where(b => !b.started))
            {
                b.started = true;
                // Start runs here even when enabled is false; Unity waits until the script is
                // enabled.
                b.Call("Start");
            }
            foreach (MonoBehaviour b in Live().Where(b => b.started))
                if (b.gameObject.activeInHierarchy && b.enabled) b.Call("Update");
            foreach (Invoke i in invokes.ToList())
            {
                if (i.owner.gameObject.activeInHierarchy && Time.time >= i.due - 0.001f)
                {
                    i.due += i.rate;
                    i.owner.Call(i.method);
                }
            }
            GUI.labels.Clear();
            foreach (MonoBehaviour b in Live()) b.Call("OnGUI");
            Input.EndFrame();
            Time.time += Time.deltaTime;
        }
    }
}
