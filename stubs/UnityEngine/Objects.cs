// Stand-in for the Unity engine (UnityEngine): the objects of a scene, their components, tag
// searches and Instantiate, as far as the scripts use them. Written for this project from what the
// scripts call; it renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Copies the whole tree with its components and their serialized fields (public or
        /// [SerializeField]); references into the tree point at the copies, other fields start
        /// fresh, so listeners added by code are not kept.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            Dictionary<object, object> copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            // The copies keep the original names, where Unity appends "(Clone)" to the top copy's
            // name, and no Awake or OnEnable runs on them.
            GameObject copy = Copy_Tree(original, copies);
            foreach (KeyValuePair<object, object> pair in copies.ToArray())
                if (pair.Key is Component)
                    Copy_Fields(pair.Key, pair.Value, copies);
            copy.transform.SetParent(parent);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Only a GameObject is handled, by taking it out of the hierarchy at once. Unity waits
            // for the end of the frame, also destroys a component passed in, and then makes the
            // object compare equal to null.
            if (obj is GameObject game_object)
                game_object.transform.Detach();
        }

        static GameObject Copy_Tree(GameObject original, Dictionary<object, object> copies)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            foreach (Component component in original.components.Skip(1))
            {
                Component component_copy = (Component)Activator.CreateInstance(component.GetType());
                component_copy.gameObject = copy;
                copy.components.Add(component_copy);
                copies[component] = component_copy;
            }
            foreach (Transform child in original.transform.children)
                Copy_Tree(child.gameObject, copies).transform.SetParent(copy.transform);
            return copy;
        }

        static void Copy_Fields(object source, object target, Dictionary<object, object> copies)
        {
            for (Type type = source.GetType(); type != typeof(Component) && type != typeof(object); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (!field.IsInitOnly && (field.IsPublic || field.IsDefined(typeof(SerializeField))))
                        field.SetValue(target, Copy_Value(field.GetValue(source), copies));
        }

        static object Copy_Value(object value, Dictionary<object, object> copies)
        {
            if (value == null)
                return null;
            if (copies.TryGetValue(value, out object copy))
                return copy;
            if (value is Object || value is string || value.GetType().IsValueType)
                return value;
            if (value is Array array)
            {
                Array new_array = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    new_array.SetValue(Copy_Value(array.GetValue(i), copies), i);
                return new_array;
            }
            object new_value = Activator.CreateInstance(value.GetType());
            if (value is IList list)
                foreach (object item in list)
                    ((IList)new_value).Add(Copy_Value(item, copies));
            else
                Copy_Fields(value, new_value, copies);
            return new_value;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene_roots = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        /// <summary>A new object starts at the root of the active scene.</summary>
        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            // Every object gets a RectTransform, where Unity gives a new GameObject a plain
            // Transform.
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            scene_roots.Add(this);
        }

        /// <summary>
        /// Only the flag changes; Unity would also run OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        /// <summary>Depth first, this object first; children that are not active are left out.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>(components.OfType<T>());
            foreach (Transform child in transform.children)
                if (child.gameObject.activeSelf)
                    found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        /// <summary>Finds only objects of the scene that are active in the hierarchy.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty result in this stub, unlike Unity, which
            // throws a UnityException.
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in scene_roots)
                root.Find_Tagged(tag, found);
            return found.ToArray();
        }

        void Find_Tagged(string tag, List<GameObject> found)
        {
            if (!activeSelf)
                return;
            if (CompareTag(tag))
                found.Add(this);
            foreach (Transform child in transform.children)
                child.gameObject.Find_Tagged(tag, found);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parent_transform;

        public Vector3 localPosition;
        public Transform parent => parent_transform;
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform parent)
        {
            Detach();
            // localPosition stays as it was, while Unity's SetParent by default keeps the world
            // position by changing localPosition.
            parent_transform = parent;
            if (parent == null)
                GameObject.scene_roots.Add(gameObject);
            else
                parent.children.Add(this);
        }

        public void SetAsLastSibling()
        {
            if (parent_transform != null)
            {
                parent_transform.children.Remove(this);
                parent_transform.children.Add(this);
            }
        }

        internal void Detach()
        {
            if (parent_transform == null)
                GameObject.scene_roots.Remove(gameObject);
            else
                parent_transform.children.Remove(this);
            parent_transform = null;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}
