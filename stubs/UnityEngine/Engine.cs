// Stand-in for the Unity player itself, the part that a host program (example/, the tests)
// drives: scenes registered by name and built in code, the frame loop (Awake, OnEnable, Start,
// Update, Invoke, coroutines, OnGUI, OnDisable, Destroy at the end of the frame) and the
// player's input. Everything the game does that a player would notice is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Pending> destroys = new List<Pending>();
        static readonly List<Action> answers = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene, pendingGui;
        static bool loading, pendingClick;
        static long sequence;
        static int frameNo;

        internal static double now;
        internal static bool mouseDown;
        internal static string guiPressed;

        /// <summary>Every line the game printed, in order.</summary>
        public static readonly List<string> Printed = new List<string>();

        /// <summary>What GUI drew in the last frame.</summary>
        public static readonly List<string> GuiDrawn = new List<string>();

        public static bool Online = true;

        public static string Scene { get; private set; }

        public static void Print(string line)
        {
            Printed.Add(line);
            Console.WriteLine(line);
        }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>Starts afresh: an empty scene, time 0 at scale 1, PlayerPrefs kept in the given file.</summary>
        public static void Reset(string prefsFile)
        {
            Unload();
            Printed.Clear();
            GuiDrawn.Clear();
            now = 0;
            Time.timeScale = 1f;
            Online = true;
            Scene = null;
            pendingScene = pendingGui = guiPressed = null;
            pendingClick = mouseDown = false;
            answers.Clear();
            PlayerPrefs.Open(prefsFile);
            Advertisements.Advertisement.isInitialized = false;
            Facebook.Unity.FB.Reset();
            SA.Common.Models.GooglePlayConnection.state = SA.Common.Models.GPConnectionState.STATE_DISCONNECTED;
            UIItemSlot.heldItem = null;
        }

        public static void Load(string name)
        {
            pendingScene = name;
            SwapScene();
        }

        internal static void RequestScene(string name) { pendingScene = name; }

        /// <summary>An outside service answers at the start of the next frame, after the call returned.</summary>
        internal static void NextFrame(Action answer) { answers.Add(answer); }

        public static void Click() { pendingClick = true; }

        public static void PressGui(string label) { pendingGui = label; }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        public static IEnumerable<GameObject> Objects { get { return objects; } }

        /// <summary>The first active object of that name, or null.</summary>
        public static GameObject Find(string name)
        {
            // Only the name is compared here, so a path with slashes matches nothing unless an
            // object is named that way, unlike Unity's GameObject.Find, which follows such a path
            // through the hierarchy.
            return objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static IEnumerable<string> Prefs { get { return PlayerPrefs.Lines(); } }

        public static void Frame()
        {
            frameNo++;
            // Every frame lasts exactly FrameTime times timeScale here, so at scale 1 deltaTime is
            // always 1/60 second, whereas Unity measures the real time between frames.
            Time.deltaTime = FrameTime * Time.timeScale;
            now += Time.deltaTime;
            mouseDown = pendingClick;
            guiPressed = pendingGui;
            pendingClick = false;
            pendingGui = null;

            Action[] due = answers.ToArray();
            answers.Clear();
            foreach (Action answer in due) answer();

            List<MonoBehaviour> live = Running();
            foreach (MonoBehaviour b in live)
            {
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    // Call only invokes the method and the returned value is dropped, so a Start
                    // written as an IEnumerator runs none of its body here, whereas Unity runs it
                    // as a coroutine.
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in live)
            {
                if (b.started && Runs(b)) Call(b, "Update");
            }
            RunInvokes();
            RunRoutines();

            GuiDrawn.Clear();
            // OnGUI runs once a frame here, whereas Unity calls it several times a frame, for
            // layout, for repaint and for each input event.
            foreach (MonoBehaviour b in Running()) if (Runs(b)) Call(b, "OnGUI");
            mouseDown = false;
            guiPressed = null;

            foreach (Pending d in Due(destroys)) Remove(d.target);
            if (pendingScene != null) SwapScene();
        }

        static List<MonoBehaviour> Running()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components) if (c is MonoBehaviour b) list.Add(b);
            }
            return list;
        }

        static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static void SwapScene()
        {
            string name = pendingScene;
            pendingScene = null;
            if (!scenes.TryGetValue(name, out Action build))
            {
                Print("error: scene '" + name + "' is not there");
                return;
            }
            Unload();
            Scene = name;
            Print("scene: " + name);
            loading = true;
            try { build(); }
            finally { loading = false; }
            // Every active object wakes first, then the enabled behaviours get OnEnable.
            List<MonoBehaviour> live = Running();
            foreach (MonoBehaviour b in live) Wake(b);
            foreach (MonoBehaviour b in live) Enable(b);
        }

        static void Unload()
        {
            // Objects left behind by a scene change are only marked destroyed here: no OnDisable
            // or OnDestroy reaches them, unlike Unity, which calls both when a scene unloads.
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            destroys.Clear();
        }

        static void Wake(MonoBehaviour b)
        {
            if (b.awoken || !b.gameObject.activeInHierarchy) return;
            b.awoken = true;
            Call(b, "Awake");
        }

        static void Enable(MonoBehaviour b)
        {
            if (b.onEnableCalled || !Runs(b)) return;
            b.onEnableCalled = true;
            Call(b, "OnEnable");
        }

        static void Disable(MonoBehaviour b)
        {
            if (!b.onEnableCalled) return;
            b.onEnableCalled = false;
            Call(b, "OnDisable");
        }

        internal static void ActivityChanged(GameObject go, bool wasActive)
        {
            bool active = go.activeInHierarchy;
            if (loading || active == wasActive) return;
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            Collect(go, list);
            if (active)
            {
                foreach (MonoBehaviour b in list)
                {
                    Wake(b);
                    Enable(b);
                }
            }
            else
            {
                foreach (MonoBehaviour b in list) Disable(b);
                routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
            }
        }

        static void Collect(GameObject go, List<MonoBehaviour> list)
        {
            foreach (Component c in go.components) if (c is MonoBehaviour b) list.Add(b);
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf) Collect(child.gameObject, list);
            }
        }

        internal static void EnabledChanged(MonoBehaviour b)
        {
            if (loading || b.destroyed || !b.gameObject.activeInHierarchy) return;
            if (b.enabled)
            {
                Wake(b);
                Enable(b);
            }
            else Disable(b);
        }

        internal static void Added(Component c)
        {
            if (!loading && c is MonoBehaviour b && b.gameObject.activeInHierarchy)
            {
                Wake(b);
                Enable(b);
            }
        }

        internal static void Destroy(Object target, float delay)
        {
            if (target is null) return;
            destroys.Add(new Pending { target = target, at = now + delay, order = sequence++ });
        }

        /// <summary>
        /// Removing an object sends OnDisable to its enabled scripts but never OnDestroy, which
        /// Unity calls on each destroyed script.
        /// </summary>
        static void Remove(Object target)
        {
            if (target.destroyed) return;
            if (target is GameObject go)
            {
                List<MonoBehaviour> list = new List<MonoBehaviour>();
                if (go.activeInHierarchy) Collect(go, list);
                foreach (MonoBehaviour b in list) Disable(b);
                if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
                MarkDestroyed(go);
            }
            else if (target is Component c)
            {
                if (c is MonoBehaviour b) Disable(b);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else target.destroyed = true;
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
            foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add(new Pending { target = owner, method = method, at = now + delay, order = sequence++ });
        }

        internal static void CancelInvokes(MonoBehaviour owner) { invokes.RemoveAll(p => p.target == (Object)owner); }

        static void RunInvokes()
        {
            foreach (Pending p in Due(invokes))
            {
                MonoBehaviour b = (MonoBehaviour)p.target;
                // Invoke survives disabling, but not Destroy.
                if (!b.destroyed) Call(b, p.method);
            }
        }

        /// <summary>Takes out and returns, in time order, what is due by now.</summary>
        static List<Pending> Due(List<Pending> list)
        {
            List<Pending> due = list.Where(p => p.at <= now + 1e-9).OrderBy(p => p.at).ThenBy(p => p.order).ToList();
            list.RemoveAll(due.Contains);
            return due;
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        internal static void StopRoutines(MonoBehaviour owner) { routines.RemoveAll(r => r.owner == owner); }

        static void Step(Routine r)
        {
            r.frame = frameNo;
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e)
            {
                Fault(r.owner, "coroutine", e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            // Only WaitForSeconds sets a wait; any other yielded value, a started Coroutine
            // included, resumes the routine on the next frame, whereas Unity waits for a yielded
            // Coroutine to finish.
            r.resumeAt = r.body.Current is WaitForSeconds wait ? now + wait.seconds : 0;
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                if (!routines.Contains(r)) continue;
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.frame < frameNo && r.resumeAt <= now + 1e-9) Step(r);
            }
        }

        /// <summary>Calls a method without arguments by name, public or not, as Unity finds its messages.</summary>
        public static object Call(object target, string name)
        {
            MethodInfo m = Method(target.GetType(), name);
            if (m == null) return null;
            try { return m.Invoke(target, null); }
            catch (TargetInvocationException e)
            {
                Fault(target, name, e.InnerException);
                return null;
            }
        }

        public static bool Has(object target, string name) { return Method(target.GetType(), name) != null; }

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, Type.EmptyTypes, null);
            }
            return methods[(type, name)] = found;
        }

        // Like Unity, an exception in one script is logged and the frame goes on.
        static void Fault(object target, string where, Exception e)
        {
            Print("error: " + target.GetType().Name + "." + where + ": " + e.GetType().Name + ": " + e.Message);
        }

        class Pending
        {
            public Object target;
            public string method;
            public double at;
            public long order;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }
    }
}
