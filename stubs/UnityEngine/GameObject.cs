// Stand-in for Unity's GameObject, Component, Behaviour and MonoBehaviour with its coroutines:
// only what the game's scripts call, plus AddComponent and SendMessage for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        // The loaded scene's objects, in the order the host made them.
        public static List<GameObject> Scene = new List<GameObject>();

        public string name;
        public string tag = "Untagged";
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Scene.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public static GameObject Find(string name)
        {
            return Scene.Find(o => o.name == name);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T)
                    return c as T;
            return null;
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // Calls the named method on every script of this object; one that returns IEnumerator runs
        // as a coroutine.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour)
                    ((MonoBehaviour)c).Call(methodName, value);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : class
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
        class Routine
        {
            public IEnumerator body;
            public float wakeTime;
            public int frame;
        }

        static List<Routine> routines = new List<Routine>();
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Step(new Routine { body = routine });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal void Call(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            try
            {
                object result = method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator)
                    StartCoroutine((IEnumerator)result);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the game goes on.
                Debug.Log(e.InnerException);
            }
        }

        // Runs the routine to its next yield and keeps it until that wait is over.
        static void Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.wakeTime = Time.time + (wait == null ? 0 : wait.seconds);
            r.frame = Time.frameCount;
            routines.Add(r);
        }

        // A wait ends in a later frame once its seconds of scaled time have passed.
        internal static void ResumeCoroutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.frame < Time.frameCount && Time.time >= r.wakeTime - 0.0001f)
                {
                    routines.Remove(r);
                    Step(r);
                }
            }
        }

        internal static void StopCoroutines()
        {
            routines.Clear();
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SpaceAttribute : Attribute
    {
    }
}
