// Stand-in for the Unity engine, which is not on this machine: objects, components and the
// transform hierarchy, with Unity's meaning and only what the scripts and the scenes use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// A copy of the object with its children and components, their fields copied, named
        /// "name(Clone)", at the root of the scene.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            GameObject copy = Clone(source, null);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return original is GameObject ? copy as T : copy.components[source.components.IndexOf(original as Component)] as T;
        }

        static GameObject Clone(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            copy.components.Clear();
            foreach (Component component in source.components)
            {
                Component c = (Component)component.MemberwiseClone();
                c.gameObject = copy;
                if (c is MonoBehaviour behaviour) behaviour.started = false;
                copy.components.Add(c);
            }
            copy.transform.children = new List<Transform>();
            copy.transform.parent = parent;
            parent?.children.Add(copy.transform);
            foreach (Transform child in source.transform.children) Clone(child.gameObject, copy.transform);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        internal bool activeSelf = true;
        internal List<Component> components = new List<Component>();

        /// <summary>A new object joins the loaded scene, as in Unity.</summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().FirstOrDefault(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>What the component adds to its object's line in Engine.Show.</summary>
        internal virtual string Show() => "";
    }

    /// <summary>Its Start, FixedUpdate, Update and OnTriggerEnter are called by Engine.</summary>
    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    /// <summary>
    /// World position = parent's world position + parent's world rotation × local position; scale
    /// is local only.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; internal set; }
        internal List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 localEulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        /// <summary>Keeps the world position and rotation.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = worldPosition;
            rotation = worldRotation;
        }

        /// <summary>Along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;
        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
    }
}
