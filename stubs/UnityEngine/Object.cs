// Stand-in for Unity's engine: the scene of GameObjects with their components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies a GameObject with its children and components into the scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = original.Copy(null);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// Takes a GameObject, with its children, out of the scene.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            gameObject.destroyed = true;
            gameObject.transform.SetParent(null);
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        internal bool destroyed;
        List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// A new object stands at the scene's root; a prefab is kept out of the scene until instantiated.
        /// </summary>
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (!prefab)
            {
                Engine.roots.Add(this);
            }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// The first active object in the scene with this name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.Active().FirstOrDefault(gameObject => gameObject.name == name);
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name, parent != null);
            copy.activeSelf = activeSelf;
            copy.transform.position = transform.position;
            copy.transform.eulerAngles = transform.eulerAngles;
            if (parent != null)
            {
                copy.transform.SetParent(parent);
            }
            foreach (Component component in components.Where(component => !(component is Transform)))
            {
                copy.components.Add(component.Clone(copy));
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }
    }
}
