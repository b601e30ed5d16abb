// A stand-in for the Unity engine: the host side. It keeps the scene, runs frames (Start, input, triggers,
// Update, coroutines, LateUpdate, destroys, scene loads), copies objects and holds the assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<Object, double> doomed = new Dictionary<Object, double>();
        internal static int pendingScene = -1;
        internal static double now;

        public static bool QuitCalled;
        public static bool PointerOverUI;
        public static readonly List<string> OpenedURLs = new List<string>();
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static event Action<string> SceneLoaded;

        public static void AddScene(string name, Action build) { scenes.Add((name, build)); }
        public static void AddAsset(string name, Object asset) { assets[name] = asset; }

        public static T Prefab<T>(T obj) where T : Object
        {
            (obj as GameObject ?? ((Component)(Object)obj).gameObject).prefab = true;
            return obj;
        }

        public static void Reset()
        {
            foreach (var g in objects) g.destroyed = true;
            objects.Clear(); scenes.Clear(); assets.Clear(); coroutines.Clear(); doomed.Clear(); Physics.touching.Clear();
            PlayerPrefs.values.Clear(); OpenedURLs.Clear(); Exceptions.Clear();
            pendingScene = -1; now = 0; Time.timeScale = 1; Time.deltaTime = 0; Time.frameCount = 0;
            Application.loadedLevel = -1; QuitCalled = false; PointerOverUI = false; AudioListener.volume = 1;
        }

        public static void LoadScene(string name)
        {
            Application.LoadLevel(name);
            Load();
        }

        internal static IEnumerable<GameObject> SceneObjects() { return objects.ToList().Where(g => g.inScene && g.activeInHierarchy); }

        public static GameObject[] Objects(string name) { return objects.Where(g => g.inScene && g.name == name).ToArray(); }

        static IEnumerable<MonoBehaviour> Behaviours() { return SceneObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }

        /// <summary>
        /// One call is one frame of the given length, and no FixedUpdate message is sent: physics
        /// steps once per frame here, while Unity steps it on a fixed timestep that may run zero or
        /// several times in a frame.
        /// </summary>
        public static void Frame(float seconds, Action input = null)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            var current = Behaviours().ToList();
            if (input != null) { Begin(current); input(); current = Behaviours().ToList(); }
            Begin(current);
            Physics.Step();
            foreach (var b in current) if (Live(b)) Message(b, "Update");
            foreach (var c in coroutines.ToList())
                if (!c.done && c.frame < Time.frameCount && now >= c.resumeAt - 1e-6) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (var b in current) if (Live(b)) Message(b, "LateUpdate");
            foreach (var d in doomed.Where(d => now >= d.Value - 1e-6).ToList()) { doomed.Remove(d.Key); Remove(d.Key); }
            Load();
        }

        static void Begin(List<MonoBehaviour> current)
        {
            foreach (var b in current)
                if (!b.started && b.enabled && Object.Alive(b) && b.gameObject.inScene && b.gameObject.activeInHierarchy) { b.started = true; Message(b, "Start"); }
        }

        static bool Live(MonoBehaviour b) { return b.started && b.enabled && Object.Alive(b) && b.gameObject.inScene && b.gameObject.activeInHierarchy; }

        static void Load()
        {
            if (pendingScene < 0 || pendingScene >= scenes.Count) { pendingScene = -1; return; }
            int index = pendingScene;
            pendingScene = -1;
            foreach (var g in objects.Where(g => !g.prefab && g.transform.parent is null).ToList()) Remove(g);
            coroutines.Clear(); doomed.Clear(); Physics.touching.Clear();
            Application.loadedLevel = index;
            scenes[index].build();
            SceneLoaded?.Invoke(scenes[index].name);
        }

        internal static void Destroy(Object obj, float t)
        {
            if (!Object.Alive(obj)) return;
            var at = now + t;
            doomed[obj] = doomed.TryGetValue(obj, out var before) ? Math.Min(before, at) : at;
        }

        static void Remove(Object obj)
        {
            if (!Object.Alive(obj)) return;
            if (obj is GameObject g)
            {
                foreach (var child in g.transform.children.ToList()) Remove(child.gameObject);
                if (!(g.transform.parent is null)) g.transform.parent.children.Remove(g.transform);
                foreach (var c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
            else if (obj is Component c && !(c is Transform)) c.gameObject.components.Remove(c);
            obj.destroyed = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (!Object.Alive(c.owner) || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; return; }
            }
            catch (Exception e) { c.done = true; Report(e); return; }
            c.frame = Time.frameCount;
            // Any yielded value other than WaitForSeconds, a nested Coroutine included, resumes on
            // the next frame, while in Unity yielding a Coroutine waits until that coroutine
            // finishes.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? now + w.seconds : now;
        }

        internal static void Report(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Exceptions.Add(e);
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }

        internal static MethodInfo FindMethod(Type type, string name, object argument)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name) continue;
                    var ps = m.GetParameters();
                    if (ps.Length == 0 || (ps.Length == 1 && (argument == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(argument))))
                        return m;
                }
            return null;
        }

        internal static void Message(MonoBehaviour b, string name, object argument = null)
        {
            var m = FindMethod(b.GetType(), name, argument);
            if (m != null) Call(b, m, m.GetParameters().Length == 0 ? null : new[] { argument });
        }

        internal static void Call(MonoBehaviour b, MethodInfo m, object[] args)
        {
            try { m.Invoke(b, args); }
            catch (Exception e) { Report(e); }
        }

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var root = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copyRoot = Copy(root, null, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            copyRoot.name = root.name + "(Clone)";
            copyRoot.transform.localPosition = position ?? root.transform.position;
            copyRoot.transform.localRotation = rotation ?? root.transform.rotation;
            return map[original];
        }

        static GameObject Copy(GameObject from, Transform parent, Dictionary<Object, Object> map)
        {
            var to = new GameObject(from.name) { tag = from.tag, layer = from.layer };
            to.SetActive(from.activeSelf);
            map[from] = to;
            map[from.transform] = to.transform;
            to.transform.localPosition = from.transform.localPosition;
            to.transform.localRotation = from.transform.localRotation;
            to.transform.localScale = from.transform.localScale;
            if (!(parent is null)) SetParentRaw(to.transform, parent);
            foreach (var c in from.components.Skip(1)) map[c] = to.AddComponent(c.GetType());
            foreach (var child in from.transform.children) Copy(child.gameObject, to.transform, map);
            return to;
        }

        static void SetParentRaw(Transform child, Transform parent)
        {
            var keep = (child.localPosition, child.localRotation, child.localScale);
            child.parent = parent;
            (child.localPosition, child.localRotation, child.localScale) = keep;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
                    if (!f.IsPublic && t.Assembly != typeof(Host).Assembly && f.GetCustomAttribute<SerializeField>() == null) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var copy) ? copy : o;
            if (value is Array a && !a.GetType().GetElementType().IsValueType)
            {
                var b = (Array)a.Clone();
                for (int i = 0; i < b.Length; i++) b.SetValue(Remap(b.GetValue(i), map), i);
                return b;
            }
            // Lists, other class instances and arrays of value types come back as the same
            // instance, so the clone shares them with the original, while Unity's Instantiate
            // gives the clone its own copies.
            return value;
        }
    }
}
