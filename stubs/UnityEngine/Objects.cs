// Stand-in for the Unity engine: objects, game objects, components, scripts and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal void Check()
        {
            if (destroyed)
                throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object u && this == u; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0); }
        public static void Destroy(Object obj, float t) { if (!ReferenceEquals(obj, null)) Engine.ScheduleDestroy(obj, t); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The thing you want to instantiate is null.");
            return Engine.Clone(original, position, rotation);
        }

        internal object CopyFields() { return MemberwiseClone(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, prefab;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { go = this });
            Engine.scene.Add(this);
        }

        public Transform transform { get { Check(); return (Transform)components[0]; } }
        internal Transform tr { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public void SetActive(bool value) { activeSelf = value; }
        public bool activeInHierarchy { get { return activeSelf && (tr.parentT == null || tr.parentT.go.activeInHierarchy); } }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }
        /// <summary>
        /// Unlike Unity, which runs a new script's Awake during AddComponent, this only creates the
        /// component and attaches it.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.go = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in components) if (c.GetType().Name == type && !c.destroyed) return c;
            return null;
        }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour b && b.enabled && !b.destroyed && activeInHierarchy)
                    Engine.Call(b, methodName, value);
        }

        /// <summary>Finds an active scene object by name, or by a path of names such as "A/B/C".</summary>
        public static GameObject Find(string name)
        {
            var parts = name.Trim('/').Split('/');
            foreach (var go in Engine.scene)
            {
                if (go.destroyed || go.name != parts[0] || !go.activeInHierarchy) continue;
                var t = go.tr;
                for (int i = 1; i < parts.Length && t != null; i++)
                    t = t.children.Find(ch => ch.go.name == parts[i] && !ch.destroyed && ch.go.activeInHierarchy);
                if (t != null) return t.go;
            }
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { Check(); return go; } }
        public Transform transform { get { Check(); return go.tr; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        [Obsolete("Use gameObject.activeSelf")] public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        /// <summary>Called on a fresh copy made by Instantiate, to give it state of its own.</summary>
        internal virtual void Cloned() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class YieldInstruction { }
    public class Coroutine : YieldInstruction
    {
        internal IEnumerator routine;
        internal object waiting;
        internal float resumeAt;
        internal int startFrame;
    }
    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        internal override void Cloned() { awoken = started = false; coroutines = new List<Coroutine>(); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { routine = routine, startFrame = Engine.frameCount };
            if (Engine.Step(this, co)) coroutines.Add(co);
            return co;
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        internal Vector3 localPos;
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// Stored per object and never combined with the parent's, so unlike Unity, a child's
        /// rotation does not follow its parent's turns, and localEulerAngles reads this same value
        /// rather than one relative to the parent.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get { Check(); return parentT == null ? localPos : parentT.ToWorld(localPos); }
            set { Check(); localPos = parentT == null ? value : parentT.ToLocal(value); }
        }

        // A child's local position goes through its parent's position, rotation and scale.
        Vector3 Scale() { var s = parentT == null ? Vector3.one : parentT.Scale(); return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z); }
        Vector3 ToWorld(Vector3 p) { var s = Scale(); return position + rotation * new Vector3(p.x * s.x, p.y * s.y, p.z * s.z); }
        Vector3 ToLocal(Vector3 w)
        {
            var s = Scale();
            var d = new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w) * (w - position);
            return new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
        }
        public Vector3 localEulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Transform parent
        {
            get { return parentT; }
            // Only the world position is kept across the change; localScale is not adjusted, so
            // the child's overall scale changes with the new parent's, where Unity keeps the world
            // scale as well.
            set
            {
                var world = position;
                if (parentT != null) parentT.children.Remove(this);
                parentT = value;
                if (value != null) value.children.Add(this);
                position = world;
            }
        }

        public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles); }
        public void LookAt(Transform target)
        {
            var dir = target.position - position;
            if (dir.magnitude > 1e-5f) rotation = Quaternion.LookRotation(dir, Vector3.up);
        }
    }
}
