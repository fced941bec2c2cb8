// Stand-in for the Unity engine (not Unity itself): the host side. It keeps the scene's root
// objects and the clock, runs frames (Update, coroutines, then OnGUI of active, enabled
// behaviours) and hands pointer, wheel and clicks to the scripts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const double FrameSeconds = 0.1;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        public static double time { get; private set; }
        // Where Debug.Log writes; nowhere unless the host says so.
        public static TextWriter log = TextWriter.Null;
        // What OnGUI drew in the last frame.
        public static readonly List<string> drawn = new List<string>();

        // An empty scene at time 0.
        public static void Reset()
        {
            roots.Clear();
            coroutines.Clear();
            drawn.Clear();
            time = 0;
            PlayerPrefs.ints.Clear();
            Input.mousePosition = new Vector3();
            Input.scrollWheel = 0;
            Cursor.visible = true;
        }

        public static void SetPointer(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

        // The wheel moves until the end of the next frame.
        public static void SetWheel(float delta) { Input.scrollWheel = delta; }

        // A click at a point in GUI space goes to OnGUI, then a frame runs.
        public static void ClickAt(float x, float y)
        {
            GUI.clickX = x;
            GUI.clickY = y;
            try { Call("OnGUI"); }
            finally { GUI.clickX = GUI.clickY = null; }
            Frame();
        }

        // Frames of FrameSeconds until the given time has passed.
        public static void Wait(double seconds)
        {
            for (long n = (long)Math.Round(seconds / FrameSeconds); n > 0; n--) Frame();
        }

        public static void Frame()
        {
            time += FrameSeconds;
            Call("Update");
            foreach (var c in coroutines.ToArray())
            {
                if (c.stopped || c.wake > time + 1e-9) continue;
                if (!c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                Step(c);
            }
            drawn.Clear();
            Call("OnGUI");
            Input.scrollWheel = 0;
        }

        // Runs a coroutine to its next yield and sets when it wakes.
        internal static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext() || c.stopped) { coroutines.Remove(c); return; }
            c.wake = c.routine.Current is WaitForSeconds w ? time + w.seconds : time;
            if (!coroutines.Contains(c)) coroutines.Add(c);
        }

        static void Call(string message)
        {
            var behaviours = new List<MonoBehaviour>();
            foreach (var root in roots.ToArray()) Collect(root.transform, behaviours);
            foreach (var b in behaviours)
            {
                if (!b.enabled || !b.gameObject.activeInHierarchy) continue;
                var m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                try { m?.Invoke(b, null); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
        }

        static void Collect(Transform t, List<MonoBehaviour> into)
        {
            if (!t.gameObject.activeSelf) return;
            foreach (var c in t.gameObject.components)
                if (c is MonoBehaviour b) into.Add(b);
            foreach (var child in t.children) Collect(child, into);
        }
    }
}
