// Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour,
// Transform): objects live in one static scene that Engine steps. No parenting: localPosition is
// position.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o)
        {
            return (object)o != null;
        }

        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be cloned here, and any other Object throws
            // InvalidCastException, whereas Unity also clones a component together with its object
            // and returns the copied component.
            return ((GameObject)original).Clone();
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = ((GameObject)original).Clone();
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            this.AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)this.components[0]; }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        /// <summary>
        /// Creates the script, gives its null public string fields "" as the engine's serializer
        /// does, then wakes it.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            foreach (var field in typeof(T).GetFields())
            {
                if (field.FieldType == typeof(string) && !field.IsStatic && field.GetValue(component) == null)
                    field.SetValue(component, "");
            }
            this.components.Add(component);
            Engine.Call(component, "Awake", null);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return this.components.Find(c => type.IsInstanceOfType(c));
        }

        public void SendMessage(string methodName)
        {
            this.SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            // Calls every script that has the method and reports nothing when none has it, whereas
            // Unity's default SendMessage logs an error when there is no receiver.
            foreach (Component component in this.components.ToArray())
                Engine.Call(component, methodName, value);
        }

        /// <summary>
        /// Without parenting there are no children, so this reaches this object's scripts only.
        /// </summary>
        public void BroadcastMessage(string methodName)
        {
            this.SendMessage(methodName, null);
        }

        internal GameObject Clone()
        {
            GameObject copy = new GameObject(this.name + "(Clone)");
            copy.components.Clear();
            foreach (Component component in this.components)
            {
                // MemberwiseClone makes a shallow copy, so a field that refers to another
                // component or object of the original still points at the original, whereas Unity
                // remaps such references to the clone's own parts.
                Component clone = component.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Component component in copy.components.ToArray())
                Engine.Call(component, "Awake", null);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public Camera camera
        {
            get { return this.GetComponent<Camera>(); }
        }

        public Renderer renderer
        {
            get { return this.GetComponent<Renderer>(); }
        }

        public GUITexture guiTexture
        {
            get { return this.GetComponent<GUITexture>(); }
        }

        public Component GetComponent(Type type)
        {
            return this.gameObject.GetComponent(type);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)this.gameObject.GetComponent(typeof(T));
        }

        internal Component Copy()
        {
            return (Component)this.MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine_Auto(IEnumerator routine)
        {
            Engine.StartCoroutine(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 localPosition
        {
            get { return this.position; }
            set { this.position = value; }
        }

        public Vector3 forward
        {
            get { return this.rotation * Vector3.forward; }
        }

        public void LookAt(Vector3 worldPosition)
        {
            this.rotation = Quaternion.LookRotation(worldPosition - this.position, Vector3.up);
        }

        public void Rotate(Vector3 axis, float angle)
        {
            this.rotation = this.rotation * Quaternion.AngleAxis(angle, axis);
        }

        public void Rotate(Vector3 eulers)
        {
            this.Rotate(eulers, Space.Self);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            if (relativeTo == Space.World)
                this.rotation = Quaternion.Euler(eulers) * this.rotation;
            else
                this.rotation = this.rotation * Quaternion.Euler(eulers);
        }
    }

    public enum Space
    {
        World,
        Self
    }
}
