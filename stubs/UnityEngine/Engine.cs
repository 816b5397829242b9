// Stand-in for Unity's player loop (UnityEngine): the frame loop with Awake/OnEnable/Start/Update/LateUpdate,
// coroutines, end-of-frame destruction, scene loading by the builders a host registers, and the host's hooks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>What the host (the program that plays Unity's part) calls to run the game.</summary>
    public static class Engine
    {
        private static readonly List<GameObject> _objects = new List<GameObject>();
        private static readonly List<Coroutine> _coroutines = new List<Coroutine>();
        private static readonly List<Object> _toDestroy = new List<Object>();
        private static readonly Dictionary<string, Action> _scenes = new Dictionary<string, Action>();
        private static readonly Dictionary<string, Func<GameObject>> _prefabs = new Dictionary<string, Func<GameObject>>();
        private static readonly Dictionary<Tuple<Type, string>, MethodInfo> _methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
        private static string _pendingScene;
        private static AsyncOperation _pendingSceneOperation;

        internal static int Loading;
        internal static int BuildingAsset;
        internal static bool BackPressed;

        /// <summary>Exceptions the game threw inside the loop (each is also logged, as Unity does).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        /// <summary>True once Application.Quit was called.</summary>
        public static bool HasQuit { get; internal set; }

        public static void RegisterScene(string name, Action build) { _scenes[name] = build; }

        public static void RegisterPrefab(string path, Func<GameObject> build) { _prefabs[path] = build; }

        /// <summary>Forgets every object, scene, prefab and timer: a new start of the player.</summary>
        public static void Reset()
        {
            _objects.Clear();
            _coroutines.Clear();
            _toDestroy.Clear();
            _scenes.Clear();
            _prefabs.Clear();
            _pendingScene = null;
            _pendingSceneOperation = null;
            Loading = 0;
            BuildingAsset = 0;
            BackPressed = false;
            HasQuit = false;
            Exceptions.Clear();
            Time.Reset();
            Resources.Reset();
            SceneManager.ActiveName = null;
        }

        /// <summary>The hardware back key is down in the next frame.</summary>
        public static void PressBack() { BackPressed = true; }

        /// <summary>Runs the game for the given seconds of game time, or until it quits.</summary>
        public static void Run(float seconds)
        {
            var frames = (int)Math.Round(seconds / Time.deltaTime);
            for (var i = 0; i < frames && !HasQuit; i++) Step();
        }

        /// <summary>One frame.</summary>
        public static void Step()
        {
            Time.frameCount++;
            var live = LiveBehaviours();
            foreach (var mb in live)
            {
                if (mb.Started || !mb.Awoken || mb.Destroyed || !mb.isActiveAndEnabled) continue;
                mb.Started = true;
                Invoke(mb, "Start", new object[0], true);
            }
            foreach (var mb in live)
                if (mb.Started && !mb.Destroyed && mb.isActiveAndEnabled) Invoke(mb, "Update", new object[0], true);
            foreach (var c in _coroutines.ToList())
            {
                if (c.Done || c.LastFrame == Time.frameCount || !Ready(c)) continue;
                Advance(c);
            }
            foreach (var mb in live)
                if (mb.Started && !mb.Destroyed && mb.isActiveAndEnabled) Invoke(mb, "LateUpdate", new object[0], true);
            DestroyQueued();
            if (_pendingScene != null) LoadPendingScene();
            BackPressed = false;
            Time.time += Time.deltaTime;
        }

        /// <summary>Every object of the loaded scenes (and those kept on load), depth first.</summary>
        public static IEnumerable<GameObject> SceneObjects()
        {
            var found = new List<GameObject>();
            foreach (var root in Roots()) Collect(root, found, false);
            return found;
        }

        private static List<GameObject> Roots()
        {
            return _objects.Where(g => !g.IsAsset && !g.Destroyed && g.transform.parent == null).ToList();
        }

        internal static void Collect(GameObject go, List<GameObject> found, bool activeOnly)
        {
            if (activeOnly && !go.ActiveSelf) return;
            found.Add(go);
            foreach (var child in go.transform.Children) Collect(child.gameObject, found, activeOnly);
        }

        /// <summary>Sends a message (OnTriggerEnter, OnCollisionEnter...) to the scripts of an active object.</summary>
        public static void Send(GameObject target, string message, object arg)
        {
            if (!target.activeInHierarchy) return;
            foreach (var mb in target.GetComponents<MonoBehaviour>())
                if (mb.enabled) Invoke(mb, message, arg == null ? new object[0] : new[] { arg }, true);
        }

        /// <summary>Calls a method of a script by name, as Unity's messages do; an IEnumerator result runs as a coroutine when asMessage.</summary>
        public static object Invoke(Component target, string method, object[] args, bool asMessage)
        {
            var m = FindMethod(target.GetType(), method, args.Length);
            if (m == null) return null;
            try
            {
                var result = m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
                if (asMessage && result is IEnumerator) return StartCoroutine((MonoBehaviour)target, (IEnumerator)result, null);
                return result;
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        private static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            var key = Tuple.Create(type, name);
            MethodInfo m;
            if (_methods.TryGetValue(key, out m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= argCount);
            return _methods[key] = m;
        }

        private static List<MonoBehaviour> LiveBehaviours()
        {
            var active = new List<GameObject>();
            foreach (var root in Roots()) Collect(root, active, true);
            var live = new List<MonoBehaviour>();
            foreach (var go in active)
                foreach (var c in go.Components)
                    if (c is MonoBehaviour && !c.Destroyed) live.Add((MonoBehaviour)c);
            return live;
        }

        internal static void Register(GameObject go) { _objects.Add(go); }

        internal static void Awaken(Component c)
        {
            if (c.Awoken || c.Destroyed) return;
            c.Awoken = true;
            var mb = c as MonoBehaviour;
            if (mb == null) return;
            Invoke(mb, "Awake", new object[0], true);
            if (mb.enabled && !mb.EnabledCalled && mb.gameObject.activeInHierarchy) CallEnable(mb);
        }

        internal static void Activate(GameObject go)
        {
            if (Loading > 0) return;
            foreach (var c in go.Components.ToList())
            {
                if (!go.activeInHierarchy) return;
                if (!c.Awoken) Awaken(c);
                else if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && !c.EnabledCalled) CallEnable((MonoBehaviour)c);
            }
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (var mb in go.Components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.EnabledCalled) CallDisable(mb);
                StopCoroutines(mb, c => true);
            }
        }

        internal static void CallEnable(MonoBehaviour mb)
        {
            mb.EnabledCalled = true;
            Invoke(mb, "OnEnable", new object[0], true);
        }

        internal static void CallDisable(MonoBehaviour mb)
        {
            mb.EnabledCalled = false;
            Invoke(mb, "OnDisable", new object[0], true);
        }

        /// <summary>Runs the given builder with Awake deferred, as a scene or prefab is loaded whole, then wakes what it made that is active.</summary>
        internal static void Build(Action build)
        {
            var first = _objects.Count;
            Loading++;
            try { build(); }
            finally { Loading--; }
            if (Loading == 0)
                foreach (var go in _objects.Skip(first).ToList())
                    if (go.activeInHierarchy) Activate(go);
        }

        internal static GameObject BuildPrefab(string path)
        {
            Func<GameObject> build;
            if (!_prefabs.TryGetValue(path, out build)) return null;
            BuildingAsset++;
            try
            {
                var go = build();
                foreach (var g in go.Hierarchy()) g.IsAsset = true;
                return go;
            }
            finally { BuildingAsset--; }
        }

        #region Coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { Owner = owner, Routine = routine, MethodName = methodName };
            _coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var c in _coroutines.Where(c => c.Owner == (object)owner && which(c)).ToList())
            {
                c.Done = true;
                _coroutines.Remove(c);
            }
        }

        private static void Advance(Coroutine c)
        {
            c.LastFrame = Time.frameCount;
            try
            {
                if (!c.Routine.MoveNext())
                {
                    c.Done = true;
                    _coroutines.Remove(c);
                    return;
                }
            }
            catch (Exception e)
            {
                c.Done = true;
                _coroutines.Remove(c);
                Report(e);
                return;
            }
            var current = c.Routine.Current;
            if (current is IEnumerator) current = StartCoroutine(c.Owner, (IEnumerator)current, null);
            if (current is WaitForSeconds) c.ResumeAt = Time.time + ((WaitForSeconds)current).Seconds - Time.deltaTime / 2;
            c.Waiting = current;
        }

        private static bool Ready(Coroutine c)
        {
            var w = c.Waiting;
            try
            {
                if (w is Coroutine) return ((Coroutine)w).Done;
                if (w is WaitForSeconds) return Time.time >= c.ResumeAt;
                if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
                if (w is CustomYieldInstruction) return !((CustomYieldInstruction)w).keepWaiting;
                return true;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
        }
        #endregion

        #region Destruction, scenes, quitting
        internal static void QueueDestroy(Object obj)
        {
            if (obj != null && !_toDestroy.Contains(obj)) _toDestroy.Add(obj);
        }

        private static void DestroyQueued()
        {
            while (_toDestroy.Count > 0)
            {
                var obj = _toDestroy[0];
                _toDestroy.RemoveAt(0);
                DestroyNow(obj);
            }
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.Destroyed) return;
            var go = obj as GameObject;
            if (go == null && obj is Component)
            {
                var c = (Component)obj;
                if (c is Transform)
                {
                    DestroyNow(c.gameObject);
                    return;
                }
                DestroyComponent(c);
                c.gameObject.Components.Remove(c);
                return;
            }
            if (go == null)
            {
                obj.Destroyed = true;
                return;
            }
            var all = go.Hierarchy();
            if (go.activeInHierarchy)
                foreach (var g in all) Deactivate(g);
            foreach (var g in all)
            {
                foreach (var c in g.Components.ToList()) DestroyComponent(c);
                g.Destroyed = true;
                _objects.Remove(g);
            }
            if (go.transform.parent != null) go.transform.parent.Children.Remove(go.transform);
        }

        private static void DestroyComponent(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (mb.EnabledCalled) CallDisable(mb);
                StopCoroutines(mb, x => true);
                if (mb.Awoken) Invoke(mb, "OnDestroy", new object[0], false);
            }
            c.Destroyed = true;
        }

        internal static AsyncOperation QueueScene(string name)
        {
            if (!_scenes.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' is not in the build");
            _pendingScene = name;
            return _pendingSceneOperation = new AsyncOperation();
        }

        private static void LoadPendingScene()
        {
            var name = _pendingScene;
            var operation = _pendingSceneOperation;
            _pendingScene = null;
            foreach (var root in _objects.Where(g => !g.IsAsset && !g.KeepOnLoad && g.transform.parent == null).ToList())
                DestroyNow(root);
            SceneManager.ActiveName = name;
            Build(_scenes[name]);
            operation.Done = true;
        }

        internal static void Quit()
        {
            foreach (var mb in LiveBehaviours()) Invoke(mb, "OnApplicationQuit", new object[0], false);
            HasQuit = true;
        }
        #endregion
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour Owner;
        internal IEnumerator Routine;
        internal string MethodName;
        internal object Waiting;
        internal float ResumeAt;
        internal int LastFrame;
        internal bool Done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds) { Seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> _predicate;

        public WaitUntil(Func<bool> predicate) { _predicate = predicate; }

        public override bool keepWaiting { get { return !_predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool Done;

        public bool isDone { get { return Done; } }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object Asset;

        public Object asset { get { return Asset; } }
    }

    public static class Time
    {
        /// <summary>
        /// Always 1/60 in this stub, unlike Unity, where deltaTime is the measured length of the
        /// last frame; so Run(1) steps exactly 60 frames and Time.time grows by 1/60 per frame.
        /// </summary>
        public static float deltaTime { get { return 1f / 60f; } }

        public static float time { get; internal set; }

        public static int frameCount { get; internal set; }

        internal static void Reset()
        {
            time = 0;
            frameCount = 0;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        private readonly string _name;

        internal Scene(string name) { _name = name; }

        public string name { get { return _name; } }
    }

    /// <summary>Loads a scene at the end of the frame: what the last scene made goes, the registered builder makes the new one.</summary>
    public static class SceneManager
    {
        internal static string ActiveName;

        public static Scene GetActiveScene() { return new Scene(ActiveName); }

        /// <summary>
        /// A scene name that no builder was registered for throws ArgumentException in this stub
        /// (through QueueScene), unlike Unity, which logs an error that the scene is not in the
        /// build settings.
        /// </summary>
        public static void LoadScene(string sceneName) { Engine.QueueScene(sceneName); }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.QueueScene(sceneName); }

        /// <summary>
        /// The mode is ignored, so Additive still destroys every root object not kept on load,
        /// unlike Unity, where Additive keeps the loaded scenes and adds the new one.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Engine.QueueScene(sceneName); }
    }
}
