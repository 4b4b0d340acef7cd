// Stand-in for the Unity engine: the frame loop, time, input, screen, levels, PlayerPrefs and the
// console. The host (the example and the tests) drives it through Engine; it knows no game class
// and finds the scripts' messages by name, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GUIControl> drawn = new List<GUIControl>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        internal static readonly List<string> levels = new List<string>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string pendingLevel;
        internal static int frameCount;
        internal static Vector2? click;
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static readonly HashSet<string> buttons = new HashSet<string>(), buttonsUp = new HashSet<string>();
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static Vector3 acceleration;

        /// <summary>Game time one frame takes at timeScale 1.</summary>
        public static float step = 0.02f;
        /// <summary>Errors thrown by scripts' messages, as the console printed them.</summary>
        public static readonly List<string> errors = new List<string>();
        /// <summary>Lines written by Debug.Log and print.</summary>
        public static readonly List<string> log = new List<string>();
        public static bool quit;
        public static bool echo = true;

        /// <summary>The controls drawn by OnGUI in the last frame.</summary>
        public static IReadOnlyList<GUIControl> Drawn { get { return drawn; } }

        /// <summary>Empties the scene and sets time, input and levels back to their start.</summary>
        public static void Reset()
        {
            foreach (var go in scene.ToArray()) Kill(go);
            scene.Clear(); destroys.Clear(); builders.Clear(); levels.Clear(); errors.Clear(); log.Clear(); drawn.Clear();
            pendingLevel = null; quit = false; frameCount = 0; step = 0.02f;
            Time.time = 0; Time.levelStart = 0; Time.timeScale = 1;
            Application.loadedLevel = -1; Application.loadedLevelName = "";
            Screen.SetResolution(1280, 720, true);
            ClearInput();
        }

        /// <summary>Registers the builder that makes a level's objects when the level loads.</summary>
        public static void AddLevel(string name, Action build)
        {
            builders[name] = build;
            if (!levels.Any(l => string.Equals(l, name, StringComparison.OrdinalIgnoreCase))) levels.Add(name);
        }

        /// <summary>Makes an object a template: it leaves the scene, runs no script and is not found.</summary>
        public static T Prefab<T>(T obj) where T : Object
        {
            var go = obj is Component c ? c.go : (GameObject)(Object)obj;
            foreach (var g in Tree(go)) { g.prefab = true; scene.Remove(g); }
            return obj;
        }

        // Input for the next frame; all of it is cleared when the frame ends.
        public static void Click(float x, float y) { click = new Vector2(x, y); }
        public static void Touch(TouchPhase phase, Vector2 position, Vector2 delta) { touches.Add(new Touch { phase = phase, position = position, deltaPosition = delta }); }
        public static void Button(string name) { buttons.Add(name); }
        public static void ButtonUp(string name) { buttonsUp.Add(name); }
        public static void KeyUp(KeyCode key) { keysUp.Add(key); }
        public static void Axis(string name, float value) { axes[name] = value; }
        public static void Tilt(Vector3 value) { acceleration = value; }

        static void ClearInput()
        {
            click = null; touches.Clear(); buttons.Clear(); buttonsUp.Clear(); keysUp.Clear(); axes.Clear(); acceleration = Vector3.zero;
        }

        internal static void LoadLevel(string name) { pendingLevel = name; }

        /// <summary>Runs frames, each in Unity's order.</summary>
        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++) OneFrame();
        }

        static void OneFrame()
        {
            frameCount++;
            if (pendingLevel != null) Load();
            foreach (var b in Scripts()) if (!b.awoken && Alive(b, false)) { b.awoken = true; Call(b, "Awake", null); }
            foreach (var b in Scripts()) if (!b.started && Alive(b, true)) { b.started = true; Call(b, "Start", null); }
            // Fixed steps follow scaled time: none run while the game is paused.
            if (Time.timeScale != 0) Each("FixedUpdate");
            foreach (var go in scene.ToArray())
            {
                var body = go.GetComponent<Rigidbody>();
                if (body == null || go.destroyed || !go.activeInHierarchy || Time.timeScale == 0) continue;
                // Unity moves bodies in its physics step with fixedDeltaTime and resolves
                // collisions; this stub integrates gravity and velocity once per frame with
                // deltaTime and detects no contacts, which the host supplies.
                if (body.useGravity) body.velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
                go.tr.position += body.velocity * Time.deltaTime;
            }
            Each("Update");
            foreach (var b in Scripts())
            {
                if (!Alive(b, false)) b.coroutines.Clear();
                foreach (var co in b.coroutines.ToArray())
                    if (Ready(co) && !Step(b, co)) b.coroutines.Remove(co);
            }
            GUI.BeginFrame();
            // Unity may call OnGUI several times a frame, once per GUI event; this stub calls it
            // once. This loop also never sends LateUpdate, which Unity sends after Update.
            Each("OnGUI");
            foreach (var d in destroys.ToArray())
                if (d.Value <= Time.time) { destroys.Remove(d); Kill(d.Key); }
            Time.time += step * Time.timeScale;
            ClearInput();
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return scene.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>().ToArray()).ToArray();
        }

        static bool Alive(MonoBehaviour b, bool needEnabled)
        {
            return !b.destroyed && !b.go.destroyed && b.go.activeInHierarchy && (!needEnabled || b.enabled);
        }

        static void Each(string message)
        {
            foreach (var b in Scripts()) if (b.started && Alive(b, true)) Call(b, message, null);
        }

        static bool Ready(Coroutine co)
        {
            if (co.startFrame == frameCount) return false;
            // Unity makes a coroutine that yields another coroutine or a WWW wait until that
            // finishes; here any yield other than WaitForSeconds resumes on the next frame.
            return !(co.waiting is WaitForSeconds) || Time.time >= co.resumeAt;
        }

        /// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
        internal static bool Step(MonoBehaviour owner, Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Report(owner, "coroutine", e);
                return false;
            }
            co.waiting = co.routine.Current;
            co.startFrame = frameCount;
            if (co.waiting is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
            return true;
        }

        /// <summary>Calls a message by name, public or not, with no parameter or the one given.</summary>
        internal static void Call(MonoBehaviour b, string message, object value)
        {
            MethodInfo m;
            var key = (b.GetType(), message);
            if (!methods.TryGetValue(key, out m))
            {
                for (var t = b.GetType(); t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(x => x.Name == message && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
                methods[key] = m;
            }
            if (m == null) return;
            try
            {
                var result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Report(b, message, e.InnerException);
            }
        }

        static void Report(MonoBehaviour b, string message, Exception e)
        {
            var line = b.GetType().Name + "." + message + ": " + e.GetType().Name + ": " + e.Message;
            errors.Add(line);
            if (echo) Console.WriteLine("[error] " + line);
        }

        static void Load()
        {
            var name = pendingLevel;
            pendingLevel = null;
            foreach (var go in scene.ToArray()) Kill(go);
            destroys.Clear();
            // Unity refuses a level that is not in the build settings; this stub adds the unknown
            // name to the list and loads it with no builder, which gives an empty scene.
            if (!levels.Any(l => string.Equals(l, name, StringComparison.OrdinalIgnoreCase))) levels.Add(name);
            Application.loadedLevel = levels.FindIndex(l => string.Equals(l, name, StringComparison.OrdinalIgnoreCase));
            Application.loadedLevelName = levels[Application.loadedLevel];
            Time.levelStart = Time.time;
            Action build;
            if (builders.TryGetValue(name, out build)) build();
        }

        internal static void ScheduleDestroy(Object obj, float t) { destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (var child in go.tr.children.ToArray()) foreach (var g in Tree(child.go)) yield return g;
        }

        static void Kill(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var g in Tree(go).ToArray())
                {
                    g.destroyed = true;
                    foreach (var c in g.components) c.destroyed = true;
                    scene.Remove(g);
                }
                if (go.tr.parentT != null) go.tr.parentT.children.Remove(go.tr);
            }
            else if (obj is Component c && !(obj is Transform))
            {
                c.destroyed = true;
                c.go.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        /// <summary>Instantiate: copies the whole object with its children, and points the copy's
        /// references into the original's hierarchy at the matching parts of the copy.</summary>
        internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
        {
            var root = original is Component oc ? oc.go : (GameObject)original;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var copy = CopyTree(root, map);
            copy.tr.localPos = position;
            copy.tr.rotation = rotation;
            foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Remap(c, map);
            foreach (var g in Tree(copy))
                foreach (var b in g.components.OfType<MonoBehaviour>().ToArray())
                    if (!b.awoken && Alive(b, false)) { b.awoken = true; Call(b, "Awake", null); }
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag, activeSelf = src.activeSelf };
            map[src] = go;
            map[src.tr] = go.tr;
            go.tr.localPos = src.tr.localPos;
            go.tr.rotation = src.tr.rotation;
            go.tr.localScale = src.tr.localScale;
            foreach (var c in src.components.Where(c => !(c is Transform)))
            {
                var cc = (Component)c.CopyFields();
                cc.go = go;
                cc.Cloned();
                go.components.Add(cc);
                map[c] = cc;
            }
            foreach (var child in src.tr.children)
            {
                var cg = CopyTree(child.go, map);
                cg.tr.parentT = go.tr;
                go.tr.children.Add(cg.tr);
            }
            return go;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    Object target;
                    if (v is Object o && map.TryGetValue(o, out target)) f.SetValue(c, target);
                    else if (v is Object[] arr && arr.Any(a => a != null && map.ContainsKey(a)))
                    {
                        var copy = (Object[])arr.Clone();
                        for (int i = 0; i < copy.Length; i++) if (copy[i] != null && map.TryGetValue(copy[i], out target)) copy[i] = target;
                        f.SetValue(c, copy);
                    }
                }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        internal static float levelStart;
        public static float timeScale = 1;
        /// <summary>
        /// Unity's deltaTime is the measured frame time, and the fixed step inside FixedUpdate;
        /// here every frame lasts exactly step times timeScale.
        /// </summary>
        public static float deltaTime { get { return Engine.step * timeScale; } }
        public static float timeSinceLevelLoad { get { return time - levelStart; } }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static int sleepTimeout;
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    /// <summary>The device's input, as the host set it for this frame.</summary>
    public static class Input
    {
        public static int touchCount { get { return Engine.touches.Count; } }
        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= Engine.touches.Count) throw new ArgumentException("Index out of bounds.");
            return Engine.touches[index];
        }
        public static Vector3 acceleration { get { return Engine.acceleration; } }
        /// <summary>
        /// Unity throws for an axis or button not set up in its input settings; here an unknown
        /// name reads 0 or false.
        /// </summary>
        public static float GetAxis(string axisName) { float v; return Engine.axes.TryGetValue(axisName, out v) ? v : 0; }
        public static bool GetButton(string buttonName) { return Engine.buttons.Contains(buttonName); }
        public static bool GetButtonUp(string buttonName) { return Engine.buttonsUp.Contains(buttonName); }
        public static bool GetKeyUp(KeyCode key) { return Engine.keysUp.Contains(key); }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(string name) { Engine.LoadLevel(name); }
        public static void LoadLevel(int index) { Engine.LoadLevel(Engine.levels[index]); }
        /// <summary>A standalone player holds every level.</summary>
        public static float GetStreamProgressForLevel(string levelName) { return 1; }
        /// <summary>
        /// Unity closes the player; this stub only sets the flag, and frames keep running if the
        /// host calls them.
        /// </summary>
        public static void Quit() { Engine.quit = true; }
        /// <summary>
        /// Unity opens the address in a browser; this stub only logs it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    /// <summary>Integer preferences kept in a plain file, one "key=value" a line.</summary>
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, int> values;

        /// <summary>Where the values are kept; the host (a test) may point it elsewhere.</summary>
        public static string path
        {
            get { return file ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in", "PlayerPrefs.txt"); }
            set { file = value; values = null; }
        }

        static Dictionary<string, int> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, int>();
            if (File.Exists(path))
                foreach (var line in File.ReadAllLines(path))
                {
                    int at = line.LastIndexOf('='), v;
                    if (at > 0 && int.TryParse(line.Substring(at + 1), out v)) values[line.Substring(0, at)] = v;
                }
            return values;
        }

        public static int GetInt(string key) { int v; return Values().TryGetValue(key, out v) ? v : 0; }
        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            // Unity keeps preferences in memory and writes them on Save or at quit; this stub
            // rewrites the whole file on every SetInt.
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }
        public static void DeleteAll() { values = new Dictionary<string, int>(); if (File.Exists(path)) File.Delete(path); }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            var line = message == null ? "Null" : message.ToString();
            Engine.log.Add(line);
            if (Engine.echo) Console.WriteLine(line);
        }
    }
}
