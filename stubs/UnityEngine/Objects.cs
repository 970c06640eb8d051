// Stand-in for the Unity engine (not Unity): its object model of game objects, components and
// transforms, with only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>The game object leaves the scene with its children; null is ignored.</summary>
        public static void Destroy(Object o)
        {
            // Unity's Destroy also takes a component and removes just that component, but this
            // stub casts to GameObject, so a component throws InvalidCastException.
            if (o != null)
                Engine.Remove((GameObject)o);
        }

        /// <summary>Copies the object with its children and components into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Engine.Copy((GameObject)original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            Engine.Activate(copy);
            return copy;
        }

        /// <summary>
        /// Unity also accepts a component here and keeps its game object, but this stub casts to
        /// GameObject, so a component throws.
        /// </summary>
        public static void DontDestroyOnLoad(Object o)
        {
            ((GameObject)o).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool active = true, inScene, kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            inScene = true;
            Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && inScene && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was)
                Engine.Activate(this);
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            Engine.Serialize(c);
            components.Add(c);
            if (c is MonoBehaviour && activeInHierarchy && !Engine.building)
                Engine.Wake((MonoBehaviour)(object)c);
            return c;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public void SendMessage(string method)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                Engine.Message(b, method);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string method, float delay)
        {
            Engine.Later(gameObject, this, method, delay);
        }

        public void CancelInvoke(string method)
        {
            Engine.calls.RemoveAll(c => c.target == this && c.method == method);
        }
    }

    /// <summary>Position without rotation or scale: the world position is the parent's plus the local one.</summary>
    public class Transform : Component
    {
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation;

        public Vector3 position
        {
            get { return up == null ? localPosition : up.position + localPosition; }
            set { localPosition = up == null ? value : value - up.position; }
        }

        public Transform parent
        {
            get { return up; }
            set
            {
                if (up != null)
                    up.children.Remove(this);
                up = value;
                if (up != null)
                    up.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// relativeTo is ignored, so the move is always in world axes; Unity moves a Space.Self
        /// translation along the object's rotated axes.
        /// </summary>
        public void Translate(Vector3 move, Space relativeTo)
        {
            position = position + move;
        }
    }
}
