// Stand-in for the Unity engine, which is not rebuilt here: only the members that the scripts and the
// example call, doing their work in plain C# so that the scripts run outside Unity. There is no
// renderer, sound device or frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copies a GameObject as Unity does: the copy is named "<name>(Clone)" and the original stays.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject gameObject = (GameObject)original;
            return gameObject.Copy(gameObject.name + "(Clone)");
        }
    }

    public class GameObject : Object
    {
        // Every object made so far, so that Find sees them; the newest comes last.
        static List<GameObject> all = new List<GameObject>();

        public List<Component> components;

        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            components = new List<Component>();
            transform = new Transform();
            transform.gameObject = this;
            all.Add(this);
        }

        public static GameObject Find(string name)
        {
            return all.FindLast(o => o.name == name);
        }

        public virtual Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public virtual Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c));
        }

        public virtual Component GetComponentInChildren(Type type)
        {
            Component found = GetComponent(type);
            for (int i = 0; found == null && i < transform.childCount; i++)
                found = transform.GetChild(i).gameObject.GetComponentInChildren(type);
            return found;
        }

        public virtual GameObject Copy(string copyName)
        {
            GameObject copy = new GameObject(copyName);
            foreach (Component component in components)
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Transform child in transform.children)
                child.gameObject.Copy(child.gameObject.name).transform.SetParent(copy.transform, false);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        public Transform parent;

        public List<Transform> children = new List<Transform>();

        public int childCount
        {
            get { return children.Count; }
        }

        public virtual Transform GetChild(int index)
        {
            return children[index];
        }

        public virtual void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (parent != null)
                parent.children.Remove(this);
            parent = newParent;
            newParent.children.Add(this);
        }
    }

    public class Coroutine
    {
    }

    public class MonoBehaviour : Component
    {
        // Runs the routine to its end at once: a yielded IEnumerator is run in turn, anything else
        // (null for a frame, a finished Coroutine) just goes on.
        public virtual Coroutine StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is IEnumerator)
                    StartCoroutine((IEnumerator)routine.Current);
            }
            return new Coroutine();
        }
    }

    public class AudioClip : Object
    {
        public bool isReadyToPlay;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public bool isPlaying;

        public virtual void Play()
        {
            isPlaying = true;
        }
    }

    // Reads a file:// address at once, so it is done as soon as it is made; a file that cannot be read
    // throws as File.ReadAllBytes does. Nothing is decoded: a clip can play when its file holds data.
    public class WWW
    {
        public byte[] bytes;

        public bool isDone;

        public WWW(string url)
        {
            bytes = File.ReadAllBytes(url.Substring("file://".Length));
            isDone = true;
        }

        public AudioClip audioClip
        {
            get { return GetAudioClip(true, false); }
        }

        public virtual AudioClip GetAudioClip(bool threeD, bool stream)
        {
            AudioClip clip = new AudioClip();
            clip.isReadyToPlay = bytes.Length > 0;
            return clip;
        }
    }

    public static class Screen
    {
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;

        // Unity's default.
        public const int SystemSetting = -2;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity = new Quaternion();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
