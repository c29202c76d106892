// Stand-in for the Unity engine: Object, GameObject, Component, Transform and MonoBehaviour.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Lists every object in PlayerLoop.objects and calls messages by name. Destroy here acts at
    /// once and ignores anything but a GameObject, whereas Unity waits until after the current
    /// update loop and also removes single components. Instantiate keeps the original's name, where
    /// Unity appends (Clone). It copies public fields only, where Unity copies serialized ones,
    /// private ones marked SerializeField included.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = (object)a == null || a.destroyed;
            bool bGone = (object)b == null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            GameObject gone = obj as GameObject;
            if (gone != null)
            {
                gone.SetActive(false);
                gone.destroyed = true;
                gone.components.ForEach(c => c.destroyed = true);
                PlayerLoop.objects.Remove(gone);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        // A copy with the original's state; fields that pointed into the original point into the copy.
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.active = original.active;
            for (int index = 1; index < original.components.Count; index++)
            {
                copy.Add((Component)Activator.CreateInstance(original.components[index].GetType()));
            }
            for (int index = 0; index < original.components.Count; index++)
            {
                Component from = original.components[index];
                for (Type type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(from);
                        if (ReferenceEquals(value, original))
                        {
                            value = copy;
                        }
                        else if (value is Component part && ReferenceEquals(part.gameObject, original))
                        {
                            value = copy.components[original.components.IndexOf(part)];
                        }
                        field.SetValue(copy.components[index], value);
                    }
                }
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeInHierarchy => active && !destroyed;

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Add(new T());
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal MonoBehaviour[] behaviours => components.OfType<MonoBehaviour>().ToArray();

        public void SetActive(bool value)
        {
            if (value == active || destroyed)
            {
                return;
            }
            active = value;
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (value)
                {
                    behaviour.Wake();
                }
                else if (behaviour.awoken)
                {
                    behaviour.Send("OnDisable");
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        // The scripts never turn a transform, so local and world axes agree.
        public void Translate(Vector3 translation)
        {
            position += translation;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;
        private readonly List<Invocation> invocations = new List<Invocation>();

        private class Invocation
        {
            public string methodName;
            public double due;
            public float repeatRate;
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invocations.Add(new Invocation { methodName = methodName, due = PlayerLoop.time + time, repeatRate = repeatRate });
        }

        public void CancelInvoke()
        {
            invocations.Clear();
        }

        internal void RunInvokes()
        {
            foreach (Invocation invocation in invocations.ToArray())
            {
                if (invocations.Contains(invocation) && gameObject.activeInHierarchy && invocation.due <= PlayerLoop.time + 1e-6)
                {
                    invocation.due += invocation.repeatRate;
                    Send(invocation.methodName);
                }
            }
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (gameObject.activeInHierarchy)
            {
                Send("OnEnable");
            }
        }

        // Messages are found by name, private methods included, as Unity finds them.
        internal void Send(string message, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
