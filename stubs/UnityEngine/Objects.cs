// Stand-in for the Unity engine: objects, game objects, components, behaviours and transforms.
// A game object lives in the one scene that PlayerLoop keeps; there is no parenting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine
{
    public class Object
    {
        // Only game objects are destroyed by the scripts: they leave the scene.
        public static void Destroy(Object obj)
        {
            // Destroy removes only game objects, and at once; a component passed here stays. Unity
            // also destroys components, and waits until the end of the frame.
            PlayerLoop.objects.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public GUITexture guiTexture => Get<GUITexture>();
        public Animation animation => Get<Animation>();
        public ParticleEmitter particleEmitter => Get<ParticleEmitter>();

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // The new component's Awake waits for the next PlayerLoop.Step here, whereas Unity
            // runs Awake inside AddComponent.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        internal T Get<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(o => o.active && o.name == name);

        // The host's way of saying that a collider entered this object's trigger.
        public void SendMessage(string methodName, object value)
        {
            // A message that no behaviour takes is dropped silently here; Unity by default logs an
            // error when nothing receives it.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                PlayerLoop.Call(behaviour, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public string name => gameObject.name;
        public Rigidbody rigidbody => gameObject.Get<Rigidbody>();
        public AudioSource audio => gameObject.Get<AudioSource>();
        public GUITexture guiTexture => gameObject.guiTexture;

        public bool active
        {
            get => gameObject.active;
            set => gameObject.active = value;
        }

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(this, routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Quaternion rotation = Quaternion.Identity;

        // With no parent, the local position is the position.
        public Vector3 localPosition => position;

        public Vector3 up => Turn(rotation, new Vector3(0, 1, 0));
        public Vector3 right => Turn(rotation, new Vector3(1, 0, 0));
        internal Vector3 forward => Turn(rotation, new Vector3(0, 0, 1));

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + Turn(rotation, new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z));
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            var local = Turn(Quaternion.Inverse(rotation), point - position);
            return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
        }

        // Turns about the object's own axes, in degrees: z first, then x, then y.
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.CreateFromYawPitchRoll(yAngle * Mathf.Deg2Rad, xAngle * Mathf.Deg2Rad, zAngle * Mathf.Deg2Rad);
        }

        public void Rotate(Vector3 eulerAngles)
        {
            Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(axis.x, axis.y, axis.z)), angle * Mathf.Deg2Rad);
            position = point + Turn(turn, position - point);
            rotation = turn * rotation;
        }

        static Vector3 Turn(Quaternion turn, Vector3 v)
        {
            var turned = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), turn);
            return new Vector3(turned.X, turned.Y, turned.Z);
        }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public class HideInInspector : Attribute
    {
    }
}
