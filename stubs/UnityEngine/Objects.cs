// Stand-in for the Unity engine: objects, components and behaviours, with the life cycle that the
// scripts rely on. The player loop and scene loading are in Host.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        internal virtual bool destroyed => false;

        // As in Unity, a destroyed object compares equal to null.
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => base.Equals(other);

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// This stub destroys at once and takes only a GameObject, so casting a component throws.
        /// Unity instead destroys after the current frame's updates and can remove a single
        /// component.
        /// </summary>
        public static void Destroy(Object obj) => Host.Destroy((GameObject)obj);

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool dead, kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        internal override bool destroyed => dead;

        public Transform transform { get; }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            Host.Refresh(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Host.Refresh(this);
            return component;
        }

        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal override bool destroyed => gameObject.destroyed;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>Positions are world positions: moving a parent leaves its children where they are.</summary>
    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Transform parent { get; set; }

        /// <summary>
        /// Only a direct child's name matches here. In Unity the argument may also be a
        /// slash-separated path to a deeper child.
        /// </summary>
        public Transform Find(string name) => Host.objects.FirstOrDefault(o => o.transform.parent == this && o.name == name)?.transform;
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled { get => _enabled; set { _enabled = value; Refresh(); } }

        internal virtual void Refresh() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoke, live, started;

        /// <summary>Sends Awake once the object is first active, then OnEnable or OnDisable as it and the behaviour switch.</summary>
        internal override void Refresh()
        {
            if (Host.building || destroyed) return;
            bool active = gameObject.activeInHierarchy;
            if (!active)
            {
                Host.StopCoroutines(this);
            }
            else if (!awoke)
            {
                awoke = true;
                Host.Send(this, "Awake");
                if (destroyed) return;
            }
            if (live != (active && enabled))
            {
                live = !live;
                Host.Send(this, live ? "OnEnable" : "OnDisable");
            }
        }

        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        public void StopAllCoroutines() => Host.StopCoroutines(this);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public class HideInInspector : System.Attribute { }
}
