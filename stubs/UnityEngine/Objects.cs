// Stand-in for the Unity engine's objects, components and assets: they run the scripts and render nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        bool destroyed;

        public Object()
        {
            Engine.objects.Add(this);
        }

        public virtual string name { get; set; }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object x, Object y)
        {
            return ReferenceEquals(x, y) || (!x && !y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return other is Object && this == (Object)other;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // Clones a GameObject, or the GameObject of a component, with copies of its components.
        public static Object Instantiate(Object original)
        {
            Component component = original as Component;
            GameObject source = component ? component.gameObject : (GameObject)original;
            GameObject clone = (GameObject)source.MemberwiseClone();
            clone.name += "(Clone)";
            clone.components = new List<Component>();
            Engine.objects.Add(clone);
            foreach (Component c in source.components)
            {
                Component copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                Engine.objects.Add(copy);
                clone.components.Add(copy);
            }
            foreach (Component c in clone.components.ToArray())
                if (c is MonoBehaviour)
                    Engine.Call(c, "Awake");
            return component ? clone.components[source.components.IndexOf(component)] : clone;
        }

        public static void Destroy(Object obj)
        {
            if (!obj)
                return;
            GameObject go = obj as GameObject;
            if (go)
                foreach (Component c in go.components.ToArray())
                    Destroy(c);
            Component component = obj as Component;
            if (component)
                component.gameObject.components.Remove(component);
            // Destruction is immediate here; Unity's Destroy waits until after the current Update
            // loop.
            obj.destroyed = true;
            Engine.objects.Remove(obj);
            if (obj is MonoBehaviour || obj is ScriptableObject)
                Engine.Call(obj, "OnDestroy");
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj);
        }

        // Scenes are not unloaded here, so every object outlives a LoadLevel.
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform
        {
            get { return GetComponent<Transform>(); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            // Only Awake runs here; Unity also calls OnEnable on an enabled new behaviour right
            // after Awake.
            if (component is MonoBehaviour)
                Engine.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            // Only an exact whole-name match counts; Unity's Find also reads '/' as a path and
            // skips inactive objects.
            return Engine.objects.OfType<GameObject>().FirstOrDefault(go => go.name == name);
        }

        public void SendMessage(string methodName, object value)
        {
            // A message no component takes is dropped silently; Unity's default logs an error when
            // nothing receives it.
            foreach (Component c in components.ToArray())
                Engine.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public GUITexture guiTexture
        {
            get { return GetComponent<GUITexture>(); }
        }

        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: changing it calls no OnEnable or OnDisable, which Unity's enabled setter
        /// does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public bool useGUILayout = true;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Invoke(this, methodName, time);
        }

        public void CancelInvoke()
        {
            Engine.CancelInvoke(this);
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            // No Awake runs here, while Unity's CreateInstance calls Awake on the new object.
            return new T();
        }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class AudioClip : Object
    {
    }

    // Plays nothing: keeps whether the music is playing.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    // Renders nothing: keeps copies of what it is handed, as Unity's mesh does.
    public class Mesh : Object
    {
        Vector3[] vertexArray;
        Vector2[] uvArray;
        Color[] colorArray;
        int[] triangleArray;

        public Vector3[] vertices
        {
            // Hands out the kept array itself, null until set; Unity's getter returns a fresh copy
            // each call.
            get { return vertexArray; }
            set { vertexArray = (Vector3[])value.Clone(); }
        }

        public Vector2[] uv
        {
            get { return uvArray; }
            set { uvArray = (Vector2[])value.Clone(); }
        }

        public Color[] colors
        {
            get { return colorArray; }
            set { colorArray = (Color[])value.Clone(); }
        }

        public int[] triangles
        {
            get { return triangleArray; }
            set { triangleArray = (int[])value.Clone(); }
        }

        public void RecalculateBounds()
        {
        }
    }
}
