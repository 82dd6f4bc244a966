// A plain stand-in for the Unity engine (not Unity's code): objects, components and transforms.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        protected string objectName = "";

        public virtual string name { get => objectName; set => objectName = value; }

        // A destroyed object compares equal to null and is false, as in Unity.
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;
        public static bool operator ==(Object a, Object b) => (a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other && this == other;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public static void Destroy(Object o) => Engine.Destroy(o);
        /// <summary>
        /// The rotation argument is ignored here, whereas Unity applies it to the copy it makes.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Engine.Instantiate(original, position);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal long id;
        internal bool inScene;
        private string tagName = "Untagged";

        public GameObject(string name = "New Game Object")
        {
            objectName = name;
            components.Add(new Transform { gameObject = this });
            Engine.Created(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public override string name { get => objectName; set { Engine.Rename(this, objectName, value); objectName = value; } }
        /// <summary>
        /// Any string is accepted here; Unity throws when a tag that is not defined in the project
        /// is set.
        /// </summary>
        public string tag { get => tagName; set => tagName = value; }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public Component AddComponent(System.Type type)
        {
            var c = (Component)System.Activator.CreateInstance(type);
            Attach(c);
            Engine.Added(c);
            return c;
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public static GameObject Find(string name) => Engine.Find(name);
        public static GameObject FindWithTag(string tag) => Engine.WithTag(tag).FirstOrDefault();
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.WithTag(tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Copy() => (Component)MemberwiseClone();
        internal virtual void OnCopied() { }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// Always identity here; Unity returns the object's actual world rotation.
        /// </summary>
        public Quaternion rotation => Quaternion.identity;

        // No rotation or scale reaches the children: world position is parent's position plus localPosition.
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public void Translate(Vector3 v) => position += v;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    }
}
