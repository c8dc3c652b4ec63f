// Stand-in for Unity's player loop: lifetime messages in Unity's order, Time, invokes, coroutines, Destroy, level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // Game time per frame, also the fixed step (deterministic: frames are not tied to the wall clock).
        internal const float FrameTime = 1f / 30f;
        // Exceptions thrown by scripts; like Unity they are logged and the frame goes on.
        public static readonly List<Exception> Exceptions = new List<Exception>();
        // Called with the level name when Application.LoadLevel* has taken effect; scenes are not written, a host may build one here.
        public static Action<string> LevelLoader;
        // Input for OnGUI (there is no other input): each queued event is handed to OnGUI in the next frame, before its Repaint.
        public static readonly Queue<Event> GuiEvents = new Queue<Event>();
        public static bool QuitRequested { get; internal set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> messageCache = new Dictionary<(Type, string, bool), MethodInfo>();
        internal static string pendingLevel;
        static int frame;
        // The thread that runs the frames; work posted from other threads runs at the start of the next frame.
        static int mainThread = -1;
        static readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();
        internal static bool OnMainThread { get { return mainThread == -1 || mainThread == Environment.CurrentManagedThreadId; } }
        internal static void Post(Action action) { posted.Enqueue(action); }

        // Runs frames until Application.Quit is called or maxFrames have run; returns the number of frames run.
        public static int Run(int maxFrames)
        {
            int n = 0;
            while (!QuitRequested && n < maxFrames) { Step(); n++; }
            PlayerPrefs.Save();
            return n;
        }

        // One frame: Start, FixedUpdate, Update, invokes, coroutines, LateUpdate, OnGUI, Destroy, level load.
        public static void Step()
        {
            mainThread = Environment.CurrentManagedThreadId;
            Action action;
            while (posted.TryDequeue(out action)) action();
            Time.time = (float)(frame++ * (double)FrameTime);

            RunStarts();
            // Each frame runs FixedUpdate exactly once, and the same fixed-step coroutines resume
            // once. Unity may run FixedUpdate zero, one or several times in a frame, depending on
            // how much time has passed.
            SendToLive("FixedUpdate");
            ResumeCoroutines(true);
            SendToLive("Update");
            RunInvokes();
            ResumeCoroutines(false);
            SendToLive("LateUpdate");
            while (GuiEvents.Count > 0) { Event.current = GuiEvents.Dequeue(); SendToLive("OnGUI"); }
            // OnGUI only ever sees the queued events and one Repaint per frame. Unity also sends
            // Layout events, so code that acts on EventType.Layout is never reached in this stub.
            Event.current = new Event { type = EventType.Repaint };
            SendToLive("OnGUI");
            Event.current = null;
            coroutines.RemoveAll(c => c.done);
            RunDestroys();
            if (pendingLevel != null) LoadPendingLevel();
        }

        // Destroys every live object at once (no messages) and clears loop state; for tests.
        public static void Reset()
        {
            foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); invokes.Clear(); coroutines.Clear(); pendingDestroy.Clear(); Exceptions.Clear(); GuiEvents.Clear();
            pendingLevel = null; QuitRequested = false; Application.loadedLevelName = ""; frame = 0; Time.time = 0;
        }

        // ---- lifetime ----

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (!go) return null;
            if (type == typeof(Transform)) return go.transform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!go.GetComponent(rc.m_Type0)) AddComponent(go, rc.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = go;
            go.components.Add(c);
            RefreshComponent(c);
            return c;
        }

        // Delivers Awake/OnEnable/OnDisable to the object and its children where their live state changed.
        internal static void Refresh(GameObject go)
        {
            if (go == null || go.destroyed) return;
            bool active = go.activeInHierarchy;
            if (active != go.liveActive)
            {
                go.liveActive = active;
                foreach (Component c in go.components.ToArray()) RefreshComponent(c);
            }
            foreach (Transform child in go.transform.children.ToArray()) Refresh(child.gameObject);
        }

        internal static void RefreshComponent(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.destroyed || mb.go == null) return;
            bool active = mb.go.activeInHierarchy;
            if (active && !mb.awoken)
            {
                mb.awoken = true;
                behaviours.Add(mb);
                Call(mb, "Awake", null, false);
                if (mb.destroyed) return;
                active = mb.go.activeInHierarchy;
            }
            bool shouldLive = active && mb.enabledSelf && !mb.destroyed;
            if (shouldLive && !mb.live) { mb.live = true; Call(mb, "OnEnable", null, false); }
            else if (!shouldLive && mb.live)
            {
                mb.live = false;
                Call(mb, "OnDisable", null, false);
                if (!mb.go.activeInHierarchy) StopCoroutines(mb);
            }
        }

        internal static void DestroyLater(Object obj) { pendingDestroy.Add(obj); }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go) DestroyTree(go);
            else if (obj is Transform) Debug.LogError("Destroying the transform component is not allowed.");
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb) Kill(mb);
                c.destroyed = true;
                c.go?.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void DestroyTree(GameObject go)
        {
            var all = new List<GameObject>();
            Gather(go.transform, all);
            foreach (GameObject g in all)
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb && mb.live) { mb.live = false; Call(mb, "OnDisable", null, false); }
            foreach (GameObject g in all)
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb) Kill(mb);
            go.transform.parent?.children.Remove(go.transform);
            foreach (GameObject g in all)
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
        }

        static void Gather(Transform t, List<GameObject> all)
        {
            all.Add(t.gameObject);
            foreach (Transform c in t.children) Gather(c, all);
        }

        static void Kill(MonoBehaviour mb)
        {
            if (mb.live) { mb.live = false; Call(mb, "OnDisable", null, false); }
            if (mb.awoken) Call(mb, "OnDestroy", null, false);
            mb.destroyed = true;
            behaviours.Remove(mb);
            invokes.RemoveAll(i => i.owner == mb);
            StopCoroutines(mb);
        }

        static void RunDestroys()
        {
            Object[] due = pendingDestroy.ToArray();
            pendingDestroy.Clear();
            foreach (Object o in due) DestroyNow(o);
        }

        static void LoadPendingLevel()
        {
            string level = pendingLevel;
            pendingLevel = null;
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyTree(go);
            pendingDestroy.RemoveAll(o => !o);
            Application.loadedLevelName = level;
            LevelLoader?.Invoke(level);
        }

        // ---- messages ----

        static void RunStarts()
        {
            for (int pass = 0; pass < 8; pass++)
            {
                var pending = behaviours.FindAll(b => b.live && !b.started);
                if (pending.Count == 0) return;
                foreach (MonoBehaviour mb in pending)
                    if (mb.live && !mb.started) { mb.started = true; Call(mb, "Start", null, false); }
            }
        }

        static void SendToLive(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.live && mb.started && !mb.destroyed) Call(mb, message, null, false);
        }

        // The most derived method of that name on the component's type, public or not.
        internal static MethodInfo FindMessage(Type type, string name, bool hasArg)
        {
            var key = (type, name, hasArg);
            if (messageCache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo best = null;
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1) continue;
                    if (best == null || (m.GetParameters().Length == 1) == hasArg) best = m;
                }
                if (best != null) { found = best; break; }
            }
            messageCache[key] = found;
            return found;
        }

        // Calls a message; an IEnumerator result runs as a coroutine. Returns false when there is no such method.
        internal static bool Call(MonoBehaviour mb, string name, object arg, bool hasArg)
        {
            MethodInfo m = FindMessage(mb.GetType(), name, hasArg);
            if (m == null) return false;
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                Type pt = ps[0].ParameterType;
                args = new[] { hasArg && (arg == null || pt.IsInstanceOfType(arg)) ? arg : pt.IsValueType ? Activator.CreateInstance(pt) : null };
                if (hasArg && arg != null && !pt.IsInstanceOfType(arg)) Debug.LogError("Failed to call function " + name + " of class " + mb.GetType().Name + ": argument type mismatch");
            }
            try
            {
                object result = m.Invoke(mb, args);
                if (result is IEnumerator e) StartCoroutine(mb, e, name);
            }
            catch (TargetInvocationException ex) { Report(ex.InnerException ?? ex); }
            return true;
        }

        internal static void Report(Exception ex)
        {
            Exceptions.Add(ex);
            Debug.LogException(ex);
        }

        // ---- invokes ----

        internal class Invocation
        {
            public MonoBehaviour owner; public string method; public float at, repeat;
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float delay, float repeat)
        {
            invokes.Add(new Invocation { owner = mb, method = method, at = Time.time + delay, repeat = repeat });
        }

        static void RunInvokes()
        {
            foreach (Invocation inv in invokes.ToArray())
            {
                if (!invokes.Contains(inv) || inv.at > Time.time + 1e-5f) continue;
                if (inv.repeat > 0) inv.at += inv.repeat; else invokes.Remove(inv);
                if (!inv.owner) { invokes.Remove(inv); continue; }
                if (FindMessage(inv.owner.GetType(), inv.method, false) == null)
                    Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                else Call(inv.owner, inv.method, null, false);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string method)
        {
            if (routine == null) return null;
            if (!mb.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb, method = method, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine c in coroutines) if (c.owner == mb) c.done = true;
        }

        // WaitForFixedUpdate resumes after a FixedUpdate; anything else (null, a read WWW, a loaded level) after the next Update.
        static void ResumeCoroutines(bool fixedStep)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || co.frame == frame || (co.wait is WaitForFixedUpdate) != fixedStep) continue;
                if (!co.owner) { co.done = true; continue; }
                Advance(co);
            }
        }

        static void Advance(Coroutine co)
        {
            bool moved;
            try { moved = co.routine.MoveNext(); }
            catch (Exception ex) { Report(ex); co.done = true; return; }
            if (!moved) { co.done = true; return; }
            co.wait = co.routine.Current;
            co.frame = frame;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// This is always the fixed frame time. In Unity, deltaTime varies with the real length of
        /// each frame.
        /// </summary>
        public static float deltaTime { get { return Engine.FrameTime; } }
        public static float fixedDeltaTime { get { return Engine.FrameTime; } }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal string method;
        internal IEnumerator routine;
        internal object wait;
        internal int frame;
        internal bool done;
    }

    public sealed class WaitForFixedUpdate { }

    // Levels are not loaded for real, so an operation is done as soon as it is made.
    public class AsyncOperation
    {
        public bool isDone { get { return true; } }
    }
}
