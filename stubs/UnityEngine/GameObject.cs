// Stand-in for Unity's UnityEngine.dll (objects, components, messages, coroutines): only what the
// game's scripts call, with the engine's rules that they rely on. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();

        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour)
            {
                (component as MonoBehaviour).Activate();
            }
            return component;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            List<GameObject> wasActive = scene.Where(o => o.activeInHierarchy).ToList();
            activeSelf = value;
            foreach (GameObject o in scene.ToList())
            {
                if (wasActive.Contains(o) == o.activeInHierarchy)
                {
                    continue;
                }
                foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToList())
                {
                    if (o.activeInHierarchy)
                    {
                        behaviour.Activate();
                    }
                    else
                    {
                        // Only coroutines stop here; Unity also sends OnDisable, which this never
                        // sends.
                        behaviour.StopAllCoroutines();
                    }
                }
            }
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            if (!Send(methodName, value))
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal bool Send(string methodName, object value)
        {
            bool received = false;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                received |= behaviour.Send(methodName, value);
            }
            return received;
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return scene.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: switching it sends no OnEnable or OnDisable, unlike Unity's enabled
        /// property, which does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator body;
            public Func<bool> ready;
            public bool done;
        }

        static List<Routine> routines = new List<Routine>();
        bool awoken;
        internal bool started;

        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake", null);
            }
            if (enabled)
            {
                Send("OnEnable", null);
            }
        }

        MethodInfo Method(string methodName)
        {
            return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        internal bool Send(string methodName, object value)
        {
            MethodInfo method = Method(methodName);
            if (method == null)
            {
                return false;
            }
            object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { value };
            // An exception from the script leaves through the caller here, while Unity logs it and
            // goes on with the other scripts.
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            return true;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Start(routine, null);
        }

        public void StartCoroutine(string methodName)
        {
            IEnumerator routine = (IEnumerator)Method(methodName).Invoke(this, null);
            Start(routine, methodName);
        }

        void Start(IEnumerator body, string name)
        {
            Routine routine = new Routine { owner = this, name = name, body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routine.done = true;
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            if (wait != null)
            {
                double wakeTime = Host.time + wait.seconds;
                routine.ready = () => Host.time >= wakeTime;
            }
            else
            {
                int yieldFrame = Host.frame;
                routine.ready = () => Host.frame > yieldFrame;
            }
        }

        internal static void ResumeCoroutines()
        {
            foreach (Routine routine in routines.ToList())
            {
                if (!routine.done && routine.ready())
                {
                    Step(routine);
                }
            }
            routines.RemoveAll(r => r.done);
        }

        internal static void ClearCoroutines()
        {
            routines.ForEach(r => r.done = true);
            routines.Clear();
        }

        public void StopCoroutine(string methodName)
        {
            routines.Where(r => r.owner == this && r.name == methodName).ToList().ForEach(r => r.done = true);
        }

        public void StopAllCoroutines()
        {
            routines.Where(r => r.owner == this).ToList().ForEach(r => r.done = true);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain value: moving a parent leaves its children where they are, unlike Unity, where
        /// world position follows the parent.
        /// </summary>
        public Vector3 position;
        public Transform parent;

        public Transform root
        {
            get { return parent == null ? this : parent.root; }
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
    }
}
