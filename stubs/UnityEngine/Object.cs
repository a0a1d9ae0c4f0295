// Stand-in for the Unity engine (4.x API): objects, components and behaviours, with only the members
// that the game's scripts call and the little a host needs to build scenes. No renderer.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies a GameObject with its components into the current scene, named NAME(Clone).</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            copy.transform.position = position;
            foreach (var component in source.components.Where(c => c is not Transform))
                copy.Attach((Component)component.MemberwiseClone());
            return copy;
        }

        /// <summary>Removes the object at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public AudioSource audio => gameObject.audio;
        public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
        public GUIText guiText => gameObject.GetComponent<GUIText>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StopCoroutine(string methodName) => Engine.StopCoroutine(this, methodName);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; }

        /// <summary>The object's own flag; see activeInHierarchy for whether it counts as active.</summary>
        public bool active { get; set; } = true;

        /// <summary>Creates the object in the current scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Add(this);
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public AudioSource audio => GetComponent<AudioSource>();

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        /// <summary>An active object of that name in the current scene, or null.</summary>
        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    /// <summary>Position, scale and a turn; a child follows its parent's position and turn about Y.</summary>
    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        float yaw => localEulerAngles.y + (parent == null ? 0 : parent.yaw);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + Turn(localPosition, parent.yaw);
            set => localPosition = parent == null ? value : Turn(value - parent.position, -parent.yaw);
        }

        /// <summary>Adds Euler angles in degrees.</summary>
        public void Rotate(Vector3 eulerAngles) => localEulerAngles = localEulerAngles + eulerAngles;

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position = position + Turn(translation, yaw);

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double radians = degrees * System.Math.PI / 180, cos = System.Math.Cos(radians), sin = System.Math.Sin(radians);
            return new Vector3((float)(v.x * cos + v.z * sin), v.y, (float)(v.z * cos - v.x * sin));
        }
    }
}
