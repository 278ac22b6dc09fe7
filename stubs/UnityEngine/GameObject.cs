// Stand-in for the Unity engine (not the engine): objects, components and the script messages.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original) => original.Clone();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = original.Clone();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// This stub takes only a GameObject, whereas Unity's Destroy accepts any Object, such as a
        /// single component.
        /// </summary>
        public static void Destroy(GameObject obj, float t = 0f)
        {
            if (obj != null) Engine.Destroy(obj, t);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;

        /// <summary>A new object in the scene; Engine.Prefab makes one held outside it.</summary>
        public GameObject(string name = "GameObject") : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            if (inScene) Engine.scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; } = true;

        public Transform transform { get; private set; }

        /// <summary>
        /// This stub only sets the flag and sends no OnEnable or OnDisable message, as Unity does.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public static GameObject Find(string name) => Engine.scene.Find(o => o.activeSelf && o.name == name);

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (inScene && activeSelf && c is MonoBehaviour mb) mb.Send("Awake");
            return c;
        }

        internal GameObject Clone()
        {
            var copy = new GameObject(name + "(Clone)", false) { tag = tag, activeSelf = activeSelf, inScene = true };
            copy.components.Clear();
            foreach (Component c in components)
            {
                // This is a field-by-field copy, so references to other objects still point at the
                // original's. Unity's Instantiate instead points references within the cloned
                // object at the copy.
                Component field = c.Copy();
                field.gameObject = copy;
                copy.components.Add(field);
            }
            copy.transform = copy.GetComponent<Transform>();
            Engine.scene.Add(copy);
            if (copy.activeSelf)
                foreach (Component c in copy.components.ToArray())
                    (c as MonoBehaviour)?.Send("Awake");
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal Component Copy() => (Component)MemberwiseClone();
    }

    /// <summary>No parents: local and world position are one.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public Vector3 localPosition { get => position; set => position = value; }

        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Vector3 e = rotation.eulerAngles;
            rotation.eulerAngles = new Vector3(e.x + xAngle, e.y + yAngle, e.z + zAngle);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>The engine calls Awake, Start, Update and the other messages by name.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);

        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Send(methodName));

        internal object Send(string method, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // Here an exception thrown by the message reaches the caller, whereas Unity logs it
            // and carries on.
            return m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
