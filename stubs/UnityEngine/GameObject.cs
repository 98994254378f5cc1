// Stand-in for the Unity engine's GameObject, Component, Behaviour, MonoBehaviour and Transform:
// plain objects in one flat scene, no hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            // Deactivating calls no OnDisable, unlike Unity, which calls it on each enabled
            // behaviour.
            if (value)
                foreach (var c in components.ToArray())
                    Engine.Enable(c);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null)
                    AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (activeSelf)
                Engine.Enable(c);
            return c;
        }

        public void SendMessage(string methodName, object value = null)
        {
            bool found = false;
            foreach (var c in components.OfType<MonoBehaviour>().ToArray())
                found |= Engine.Call(c, methodName, value);
            if (!found)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.Start(this, routine);

        public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, methodName);
        }
    }

    public class Transform : Component
    {
        Vector3 angles;

        public Vector3 position { get; set; }

        /// <summary>Degrees, each kept within 0..360.</summary>
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;

        /// <summary>
        /// Adds the angles component by component, whereas Unity's Rotate turns about the object's
        /// own axes, which gives other angles once more than one axis is involved.
        /// </summary>
        public void Rotate(float x, float y, float z) => eulerAngles = eulerAngles + new Vector3(x, y, z);

        /// <summary>Moves in world axes.</summary>
        public void Translate(float x, float y, float z) => position = position + new Vector3(x, y, z);

        /// <summary>Turns the position about the axis through point, and the angles with it.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            double radians = angle * Math.PI / 180;
            float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
            var k = axis * (1 / (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z));
            var v = position - point;
            var cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
            float along = k.x * v.x + k.y * v.y + k.z * v.z;
            position = point + v * cos + cross * sin + k * (along * (1 - cos));
            eulerAngles = eulerAngles + k * angle;
        }
    }
}
