// Stand-in for Unity's engine: components, the transform and the script base class.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        /// <summary>
        /// A settable field, which Clone points at the new owner; in Unity, gameObject is a
        /// read-only property.
        /// </summary>
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Clone(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// The object leaves the scene's roots: a child is in the scene through its parent.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            Engine.roots.Remove(gameObject);
            parent = newParent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }

        /// <summary>
        /// Adds degrees to the Euler angles.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Unity's Rotate turns about the object's local axes and keeps eulerAngles between 0
            // and 360; this stub only adds the degrees, with no wrapping.
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = eulerAngles + eulers;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal override Component Clone(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.Clone(owner);
            copy.started = false;
            return copy;
        }

        /// <summary>
        /// Calls a message such as Start, Update or OnGUI when the script has it, private or not.
        /// </summary>
        internal void Send(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(this, null);
            }
        }
    }

    public class Camera : Component
    {
    }

    public class Renderer : Component
    {
        public Material material = new Material();

        internal override Component Clone(GameObject owner)
        {
            Renderer copy = (Renderer)base.Clone(owner);
            copy.material = new Material(material);
            return copy;
        }
    }

    public class Material : Object
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public Material()
        {
        }

        public Material(Material source)
        {
            floats = new Dictionary<string, float>(source.floats);
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.TryGetValue(name, out float value) ? value : 0f;
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// The stand-in for the sound device prints the name of each clip it plays.
    /// </summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            System.Console.WriteLine("sound " + clip.name);
        }
    }

    public class Sprite : Object
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}
