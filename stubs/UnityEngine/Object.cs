// Stand-in for the Unity engine (not Unity's code): objects, game objects, components, behaviours and the
// player loop, doing plainly what Unity does for the calls that the scripts of src/ make.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // Field values that Instantiate copies as new instances, so that each clone has its own.
    internal interface IInstanceCopy
    {
        object Copy(Func<object, object> map);
    }

    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// This returns only the name; Unity appends the type in parentheses, as in "Cube
        /// (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>();
            List<Component> sources = new List<Component>();
            GameObject clone = source.CloneTree(null, map, sources);
            foreach (Component component in sources)
            {
                CopyFields(component, (Component)map[component], map);
                if (map[component] is MonoBehaviour behaviour)
                {
                    PlayerLoop.behaviours.Add(behaviour);
                }
            }
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            if (original is GameObject)
            {
                return (T)(Object)clone;
            }
            return (T)map[original];
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            Func<object, object> mapValue = null;
            mapValue = value =>
            {
                if (value == null) return null;
                if (map.TryGetValue(value, out object mapped)) return mapped;
                if (value is IInstanceCopy copy) return copy.Copy(mapValue);
                if (value is IList list && value.GetType().IsGenericType)
                {
                    IList copied = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list) copied.Add(mapValue(item));
                    return copied;
                }
                return value;
            };
            bool engineType = from.GetType().Assembly == typeof(Object).Assembly;
            for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Script fields are copied only when public; Unity also copies private fields
                    // marked SerializeField, which this stub leaves at their defaults.
                    if (engineType || field.IsPublic)
                    {
                        field.SetValue(to, mapValue(field.GetValue(from)));
                    }
                }
            }
        }

        public static void Destroy(Object obj)
        {
            if (obj != null && !PlayerLoop.pendingDestroys.Contains(obj))
            {
                PlayerLoop.pendingDestroys.Add(obj);
            }
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        string objectName;

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            objectName = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            all.Add(this);
        }

        public override string name { get => objectName; set => objectName = value; }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
            // behaviours, which this stub never does.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return default;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
            {
                if (component is T match) found.Add(match);
            }
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null) return found;
            foreach (Transform child in transform.children)
            {
                if (child.gameObject.activeSelf)
                {
                    found = child.gameObject.GetComponentInChildren<T>();
                    if (found != null) return found;
                }
            }
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable is called here, unlike Unity, which calls Awake at once; the
            // first call a behaviour gets is Start in the next RunFrame.
            T component = new T();
            Attach(component);
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(component) == null)
                {
                    field.SetValue(component, Activator.CreateInstance(field.FieldType));
                }
            }
            if (component is MonoBehaviour behaviour)
            {
                PlayerLoop.behaviours.Add(behaviour);
            }
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (GameObject candidate in all)
            {
                if (!candidate.activeInHierarchy || candidate.name != path[path.Length - 1]) continue;
                Transform step = candidate.transform;
                int i = path.Length - 2;
                while (i >= 0 && step.parent != null && step.parent.name == path[i])
                {
                    step = step.parent;
                    i--;
                }
                if (i < 0) return candidate;
            }
            return null;
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject primitive = new GameObject(type.ToString());
            // No MeshFilter is added, unlike Unity's primitives.
            primitive.AddComponent<MeshRenderer>();
            primitive.AddComponent<BoxCollider>();
            return primitive;
        }

        public void SendMessage(string methodName)
        {
            // A message that no component answers is ignored silently; by default Unity logs an
            // error when a message has no receiver.
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (component is MonoBehaviour && method != null)
                {
                    method.Invoke(component, null);
                }
            }
        }

        internal GameObject CloneTree(Transform parent, Dictionary<object, object> map, List<Component> sources)
        {
            GameObject clone = new GameObject(name);
            clone.tag = tag;
            clone.activeSelf = activeSelf;
            map[this] = clone;
            map[transform] = clone.transform;
            clone.transform.parentTransform = parent;
            if (parent != null) parent.children.Add(clone.transform);
            clone.transform.localPosition = transform.localPosition;
            clone.transform.localRotation = transform.localRotation;
            clone.transform.localScale = transform.localScale;
            foreach (Component component in components)
            {
                if (component is Transform) continue;
                Component copy = (Component)Activator.CreateInstance(component.GetType(), true);
                clone.Attach(copy);
                map[component] = copy;
                sources.Add(component);
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.CloneTree(clone.transform, map, sources);
            }
            return clone;
        }

        internal void DestroyTree()
        {
            destroyed = true;
            all.Remove(this);
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.DestroyTree();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    // The one member beyond Unity's API: the player loop, run by the host.
    public static class PlayerLoop
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> pendingDestroys = new List<Object>();

        // One frame: Start once for each behaviour not yet started (in the order they were added),
        // Update on active behaviours, then the pending destroys.
        public static void RunFrame(float deltaTime)
        {
            // Only Start and Update are called; Unity's Awake, OnEnable, FixedUpdate, LateUpdate
            // and the other messages never run here.
            Time.deltaTime = deltaTime;
            for (int i = 0; i < behaviours.Count; i++)
            {
                MonoBehaviour behaviour = behaviours[i];
                if (!behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && Runs(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (Object obj in pendingDestroys.ToArray())
            {
                if (obj is GameObject gameObject)
                {
                    gameObject.transform.parent?.children.Remove(gameObject.transform);
                    gameObject.DestroyTree();
                }
                else if (obj is Component component)
                {
                    component.gameObject.components.Remove(component);
                    component.destroyed = true;
                }
            }
            pendingDestroys.Clear();
            behaviours.RemoveAll(behaviour => behaviour.destroyed);
            Input.EndFrame();
        }

        static bool Runs(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (info == null) return;
            try
            {
                info.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        // Clears the scene, for a new load.
        internal static void Reset()
        {
            foreach (GameObject gameObject in GameObject.all.ToArray())
            {
                gameObject.DestroyTree();
            }
            behaviours.Clear();
            pendingDestroys.Clear();
        }
    }
}
