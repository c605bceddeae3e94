// Stand-in for the engine's player loop: EngineHost does the engine's part on simulated time
// (frames, Start/Update/OnGUI, coroutines, tweens); plain stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<Action> posted = new List<Action>();
        internal static readonly List<Object> destroys = new List<Object>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        /// <summary>Runs each frame after the coroutines (LeanTween hooks in here).</summary>
        public static event Action LateFrame;

        public static void Frame(float dt = 1f / 60f)
        {
            Time.frameCount++;
            Time.deltaTime = dt;
            Time.time += dt;
            Action[] actions;
            lock (posted) { actions = posted.ToArray(); posted.Clear(); }
            foreach (Action a in actions) a();
            var live = behaviours.ToList();
            foreach (MonoBehaviour m in live)
                if (!m.started && m.isOn && m.isActiveAndEnabled) { m.started = true; Invoke(m, "Start"); }
            foreach (MonoBehaviour m in live)
                if (m.started && m.isActiveAndEnabled) Invoke(m, "Update");
            foreach (Coroutine c in routines.ToList())
                if (!c.done && !c.endOfFrame && c.stepFrame != Time.frameCount && Time.time >= c.resumeAt && (c.waitFor == null || c.waitFor.done)) Step(c);
            LateFrame?.Invoke();
            GUI.labels.Clear();
            foreach (MonoBehaviour m in behaviours.ToList())
                if (m.started && m.isActiveAndEnabled) Invoke(m, "OnGUI");
            foreach (Coroutine c in routines.Where(c => c.endOfFrame).ToList())
                if (!c.done) { c.endOfFrame = false; Step(c); }
            routines.RemoveAll(c => c.done);
            while (destroys.Count > 0)
            {
                Object[] gone = destroys.ToArray();
                destroys.Clear();
                foreach (Object o in gone) Object.DestroyNow(o);
            }
        }

        public static void Run(float seconds, float dt = 1f / 60f)
        {
            for (float t = 0; t < seconds - dt / 2; t += dt) Frame(dt);
        }

        public static bool RunUntil(Func<bool> done, float maxSeconds, float dt = 1f / 60f)
        {
            for (float t = 0; t <= maxSeconds; t += dt)
            {
                if (done()) return true;
                Frame(dt);
            }
            return done();
        }

        public static void Post(Action action) { lock (posted) posted.Add(action); }

        public static void Reset()
        {
            foreach (GameObject g in objects.ToList())
                try { Object.DestroyNow(g); } catch (Exception) { }
            objects.Clear();
            destroys.Clear();
            behaviours.Clear();
            routines.Clear();
            lock (posted) posted.Clear();
            ResetHook?.Invoke();
            Time.time = 0; Time.deltaTime = 0; Time.frameCount = 0;
            Debug.logs.Clear();
            GUI.labels.Clear();
            Input.mousePosition = Vector3.zero;
            Screen.width = 1334; Screen.height = 750;
        }
        /// <summary>Runs on Reset (LeanTween clears its tweens here).</summary>
        public static event Action ResetHook;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            routines.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in routines.Where(which)) c.done = true;
        }

        // Runs the coroutine to its next wait: null (next frame), WaitForSeconds, WaitForEndOfFrame,
        // a Coroutine, or a nested IEnumerator (WaitUntil is one).
        static void Step(Coroutine c)
        {
            c.stepFrame = Time.frameCount;
            c.waitFor = null;
            try
            {
                while (!c.done)
                {
                    IEnumerator top = c.stack.Peek();
                    if (!top.MoveNext())
                    {
                        c.stack.Pop();
                        if (c.stack.Count == 0) c.done = true;
                        continue;
                    }
                    object y = top.Current;
                    if (y is IEnumerator e) { c.stack.Push(e); continue; }
                    if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
                    else if (y is WaitForEndOfFrame) c.endOfFrame = true;
                    else if (y is Coroutine o && !o.done) c.waitFor = o;
                    else if (y is Coroutine) continue;
                    return;
                }
            }
            catch (Exception)
            {
                c.done = true;
                // Unity catches an exception thrown in a coroutine, logs it and stops only that
                // coroutine. Here the coroutine is marked done and the exception reaches whoever
                // called Frame or StartCoroutine.
                throw;
            }
        }

        internal static MethodInfo FindMethod(Type t, string name, int args)
        {
            if (methods.TryGetValue((t, name, args), out MethodInfo mi)) return mi;
            for (Type b = t; b != null && mi == null; b = b.BaseType)
                mi = b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            return methods[(t, name, args)] = mi;
        }

        internal static void Invoke(MonoBehaviour m, string name)
        {
            MethodInfo mi = FindMethod(m.GetType(), name, 0);
            if (mi != null) Call(mi, m, null);
        }

        internal static void Call(MethodInfo mi, object target, object[] args)
        {
            try
            {
                object r = mi.Invoke(target, args);
                if (r is IEnumerator e && target is MonoBehaviour m && m.isActiveAndEnabled && mi.Name == "Start") m.StartCoroutine(e);
            }
            catch (TargetInvocationException e)
            {
                // Unity logs an exception from Start or Update and still runs the other
                // behaviours. Here the inner exception is rethrown and the rest of the frame is
                // skipped.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done, endOfFrame;
        internal float resumeAt;
        internal int stepFrame;
        internal Coroutine waitFor;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}
