// Stand-in for the Unity engine (UnityEngine): not Unity itself, only the members that the scripts in
// src/ and the host example call. The engine's own work that the scripts rely on (live objects,
// frames, coroutines, Destroy, touches, scene loads) is in Engine.cs beside this file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object. A destroyed object compares equal to null, as in Unity.
    /// </summary>
    public class Object
    {
        internal bool destroyed;
        string object_name;

        public virtual string name { get { return object_name; } set { object_name = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool a_null = a is null || a.destroyed;
            bool b_null = b is null || b.destroyed;
            if (a_null || b_null) return a_null && b_null;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return base.Equals(other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Clones a GameObject, with copies of its components, at position.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Engine.clone(original as GameObject, position) as T;
        }

        /// <summary>
        /// Takes effect at the end of the frame, or t seconds later.
        /// </summary>
        public static void Destroy(Object obj) { Engine.destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Engine.destroy(obj, t); }

        /// <summary>
        /// The first component of that type on an active object of the scene, or null.
        /// </summary>
        public static Object FindObjectOfType(Type type) { return Engine.find(type); }

        internal object copy() { return MemberwiseClone(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>
        /// A new object is part of the loaded scene.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        /// <summary>
        /// Active itself and under every parent.
        /// </summary>
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return null;
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
        }

        /// <summary>
        /// Awake runs at once, or, while a scene is being built, once every object of it exists.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Engine.attach(this, c);
            return c;
        }

        /// <summary>
        /// Calls the method of that name on every component that has one, private ones included.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToArray())
                Engine.call(c, methodName);
        }
    }

    public class Component : Object
    {
        internal GameObject game_object;

        public GameObject gameObject { get { return game_object; } }
        public Transform transform { get { return game_object.transform; } }
        public override string name { get { return game_object.name; } set { game_object.name = value; } }
        public T GetComponent<T>() where T : Component { return game_object.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// An object shows only while its parent does.
        /// </summary>
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Runs the named IEnumerator method, private ones included, up to its first yield, then
        /// resumes it on game time until it ends or its object is destroyed or hidden.
        /// </summary>
        public void StartCoroutine(string methodName) { Engine.start_coroutine(this, methodName); }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    /// <summary>
    /// Art is not shipped: a sprite is a blank placeholder with a name.
    /// </summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    /// <summary>
    /// No sound device here: Play is a no-op.
    /// </summary>
    public class AudioSource : Component
    {
        public void Play() { }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        /// <summary>
        /// Game seconds of the current frame.
        /// </summary>
        public static float deltaTime;
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        /// <summary>
        /// min to max - 1; min when max is not above it.
        /// </summary>
        public static int Range(int min, int max) { return max > min ? rng.Next(min, max) : min; }
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>
        /// The host loads the named scene at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name) { Engine.next_level = name; }
    }

    /// <summary>
    /// Kept in a JSON file, so progress survives a restart. Set only in memory until Save, or
    /// until the app quits.
    /// </summary>
    public static class PlayerPrefs
    {
        static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "mandoo", "PlayerPrefs.json");
        static Dictionary<string, string> values;

        /// <summary>
        /// The stand-in's own setting: where the file is kept. Tests point it at a temporary file.
        /// </summary>
        public static string path { get { return file; } set { file = value; values = null; } }

        static Dictionary<string, string> prefs
        {
            get
            {
                if (values == null)
                    values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
                return values;
            }
        }

        public static void SetInt(string key, int value) { prefs[key] = value.ToString(CultureInfo.InvariantCulture); }
        public static void SetFloat(string key, float value) { prefs[key] = value.ToString("R", CultureInfo.InvariantCulture); }
        public static void SetString(string key, string value) { prefs[key] = value; }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return prefs.TryGetValue(key, out string s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue;
        }
        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return prefs.TryGetValue(key, out string s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : defaultValue;
        }
        public static string GetString(string key, string defaultValue = "")
        {
            return prefs.TryGetValue(key, out string s) ? s : defaultValue;
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllText(file, JsonSerializer.Serialize(prefs));
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
