// A plain stand-in for the Unity engine (not the engine itself): objects, components and transforms,
// with only what the scripts in src/ and a scene builder call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null and is false as a bool, as in the engine.
        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => Alive(a) && Alive(b) ? ReferenceEquals(a, b) : Alive(a) == Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static T Instantiate<T>(T original) where T : Object
        {
            var source = ((GameObject)(Object)original).transform;
            return Instantiate(original, source.position, source.rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent = null) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            var copy = Copy((GameObject)(Object)original, map);
            foreach (var component in map.Values)
                if (component is Component c && !(c is Transform)) c.Remap(map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.SetParent(parent);
            Engine.Wake(copy);
            return (T)(Object)copy;
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(map.Count == 0 ? source.name + "(Clone)" : source.name)
            { tag = source.tag, layer = source.layer, active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            foreach (var component in source.components)
            {
                if (component is Transform) continue;
                var clone = component.Clone(copy);
                map[component] = clone;
                copy.components.Add(clone);
            }
            foreach (var child in source.transform.children)
                Copy(child.gameObject, map).transform.SetParent(copy.transform);
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f) => Engine.Destroy(obj, t);

        public static void DontDestroyOnLoad(Object target) =>
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }

        public GameObject(string name = "GameObject") : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (inScene) Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            // Like the serializer: serialized arrays, lists and strings that are null start empty.
            foreach (var field in Component.Fields(typeof(T)))
                if (field.GetValue(component) == null && (field.IsPublic || field.IsDefined(typeof(SerializeField))))
                {
                    var type = field.FieldType;
                    if (type == typeof(string)) field.SetValue(component, "");
                    else if (type.IsArray) field.SetValue(component, Array.CreateInstance(type.GetElementType(), 0));
                    else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) field.SetValue(component, Activator.CreateInstance(type));
                }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var component in components)
                if (component is T found && !component.destroyed) return found;
            return default;
        }

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            var found = GetComponent<T>();
            foreach (var child in transform.children)
                if (found == null) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public static GameObject Find(string name) => Engine.Active().Find(o => o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().Find(o => o.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().FindAll(o => o.tag == tag).ToArray();

        // How the builder delivers an engine event: every script on the object gets it.
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToArray())
                if (component is MonoBehaviour script && !component.destroyed) Engine.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public new string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (; type != typeof(Component); type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return field;
        }

        internal virtual Component Clone(GameObject owner)
        {
            var clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            return clone;
        }

        // Points references into the copied hierarchy at the copies; arrays and lists are copied.
        internal void Remap(Dictionary<Object, Object> map)
        {
            object Map(object value) => value is Object o && map.TryGetValue(o, out var copy) ? copy : value;
            foreach (var field in Fields(GetType()))
            {
                var value = field.GetValue(this);
                if (value is Array array)
                {
                    var copy = (Array)array.Clone();
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Map(copy.GetValue(i)), i);
                    value = copy;
                }
                else if (value is IList list && value.GetType().IsGenericType)
                {
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) copy.Add(Map(item));
                    value = copy;
                }
                field.SetValue(this, Map(value));
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        internal override Component Clone(GameObject owner)
        {
            var clone = (MonoBehaviour)base.Clone(owner);
            clone.awake = clone.started = false;
            return clone;
        }

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent { get; private set; }

        internal Transform() { }

        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 forward => rotation * Vector3.forward;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) =>
            rotation = relativeTo == Space.World ? Quaternion.Euler(eulers.x, eulers.y, eulers.z) * rotation
                                                 : rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

        public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);

        public void Translate(Vector3 translation) => position += rotation * translation;
    }
}
