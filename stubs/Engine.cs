// Stand-in for the Unity engine's own loop, the part that the host drives (Unity has no such
// class): the live objects of the loaded scene, Awake/Start/FixedUpdate/Update, coroutines resumed
// on simulated time, Destroy at the end of the frame, touches, scene loads and quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Game time of one frame, in milliseconds.
        /// </summary>
        public const int frame_ms = 20;

        /// <summary>
        /// The host's scene builders by name; Application.LoadLevel asks for one.
        /// </summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        internal static string next_level;

        sealed class routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public long wake_ms;
        }

        static readonly List<GameObject> live = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<routine> routines = new List<routine>();
        static readonly List<KeyValuePair<GameObject, long>> doomed = new List<KeyValuePair<GameObject, long>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static long now_ms;
        static bool loading;

        /// <summary>
        /// The objects of the loaded scene, in the order they were made.
        /// </summary>
        public static List<GameObject> objects { get { return new List<GameObject>(live); } }

        /// <summary>
        /// Unloads the current scene and builds the named one. Awake runs once all of its objects
        /// exist and hold their inspector values, then Start.
        /// </summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject go in live.ToArray())
                kill(go);
            routines.Clear();
            doomed.Clear();
            loading = true;
            try { scenes[name](); }
            finally { loading = false; }
            foreach (GameObject go in live.ToArray())
                foreach (Component c in go.components.ToArray())
                    call(c, "Awake");
            start_new();
        }

        /// <summary>
        /// Takes a built object out of the scene, to be cloned with Instantiate.
        /// </summary>
        public static void prefab(GameObject go)
        {
            live.Remove(go);
            foreach (Component c in go.components)
                behaviours.Remove(c as MonoBehaviour);
        }

        /// <summary>
        /// One frame: Start for new behaviours, FixedUpdate and Update, due coroutines, then the
        /// end of the frame (Destroy, a scene load).
        /// </summary>
        public static void Frame()
        {
            now_ms += frame_ms;
            Time.deltaTime = frame_ms / 1000f;
            start_new();
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && shown(b)) call(b, "FixedUpdate");
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && shown(b)) call(b, "Update");
            foreach (routine r in routines.ToArray())
            {
                if (!shown(r.owner)) routines.Remove(r);
                else if (r.wake_ms <= now_ms && !resume(r)) routines.Remove(r);
            }
            foreach (KeyValuePair<GameObject, long> d in doomed.ToArray())
                if (d.Value <= now_ms) { doomed.Remove(d); kill(d.Key); }
            if (next_level != null)
            {
                string level = next_level;
                next_level = null;
                LoadScene(level);
            }
        }

        /// <summary>
        /// Runs frames for that many seconds of game time.
        /// </summary>
        public static void Run(float seconds)
        {
            for (long t = 0; t < (long)Math.Round(seconds * 1000); t += frame_ms)
                Frame();
        }

        /// <summary>
        /// A touch on a shown object: OnMouseDown, OnMouseUp and OnMouseUpAsButton go to each of
        /// its components, private handlers included, then the frame ends.
        /// </summary>
        public static void Tap(GameObject go)
        {
            if (go == null || !go.activeInHierarchy) return;
            foreach (string message in new[] { "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton" })
                foreach (Component c in go.components.ToArray())
                    call(c, message);
            Frame();
        }

        /// <summary>
        /// The app quits: OnApplicationQuit goes to every object, then PlayerPrefs are written.
        /// </summary>
        public static void Quit()
        {
            foreach (GameObject go in live.ToArray())
                foreach (Component c in go.components.ToArray())
                    call(c, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        internal static void add(GameObject go) { live.Add(go); }

        internal static void attach(GameObject go, Component c)
        {
            c.game_object = go;
            go.components.Add(c);
            if (c is MonoBehaviour b) behaviours.Add(b);
            if (!loading) call(c, "Awake");
        }

        internal static GameObject clone(GameObject original, Vector3 position)
        {
            GameObject go = new GameObject(original.name + "(Clone)");
            go.SetActive(original.activeSelf);
            go.transform.position = position;
            List<Component> copies = new List<Component>();
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                Component copy = (Component)c.copy();
                if (copy is MonoBehaviour b) { b.started = false; behaviours.Add(b); }
                copy.game_object = go;
                go.components.Add(copy);
                copies.Add(copy);
            }
            foreach (Component c in copies)
                call(c, "Awake");
            return go;
        }

        internal static void destroy(Object obj, float t)
        {
            if (obj is GameObject go)
                doomed.Add(new KeyValuePair<GameObject, long>(go, now_ms + (long)Math.Round(t * 1000)));
        }

        internal static Object find(Type type)
        {
            foreach (GameObject go in live)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        internal static void start_coroutine(MonoBehaviour owner, string name)
        {
            routine r = new routine { owner = owner, body = (IEnumerator)method(owner.GetType(), name).Invoke(owner, null) };
            if (resume(r)) routines.Add(r);
        }

        /// <summary>
        /// Calls a message handler of that name, private ones included, where the type has one.
        /// </summary>
        internal static void call(Component c, string name)
        {
            MethodInfo m = method(c.GetType(), name);
            if (m == null) return;
            try { m.Invoke(c, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        static MethodInfo method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, name)] = m;
            }
            return m;
        }

        static void start_new()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.started && shown(b)) { b.started = true; call(b, "Start"); }
        }

        static bool resume(routine r)
        {
            if (!r.body.MoveNext()) return false;
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.wake_ms = now_ms + (wait == null ? 1 : (long)Math.Round(wait.seconds * 1000));
            return true;
        }

        static bool shown(MonoBehaviour b)
        {
            return !b.destroyed && b.gameObject.activeInHierarchy;
        }

        static void kill(GameObject go)
        {
            if (go.destroyed) return;
            go.destroyed = true;
            live.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                behaviours.Remove(c as MonoBehaviour);
            }
            foreach (GameObject child in live.ToArray())
                if (ReferenceEquals(child.transform.parent, go.transform)) kill(child);
        }
    }
}
