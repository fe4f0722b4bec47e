// Stand-in for the Unity engine: scripts, coroutines, frame time, input, and the frame loop that
// Unity itself runs (Engine).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        private class Routine
        {
            public IEnumerator body;
            public int frame;
            public double until;
        }

        private readonly List<Routine> routines = new List<Routine>();
        internal bool started;

        /// <summary>Runs the routine at once up to its first yield.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Routine { body = routine };
            routines.Add(r);
            Advance(r);
        }

        public void StopAllCoroutines() => routines.Clear();

        /// <summary>Unity calls its messages by name, private ones included.</summary>
        internal void Call(string method, params object[] args)
        {
            var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>Resumes each routine whose yield is over: null waits one frame, WaitForSeconds its time.</summary>
        internal void RunCoroutines()
        {
            foreach (var r in routines.ToList())
            {
                if (routines.Contains(r) && Engine.frame > r.frame && Engine.clock >= r.until)
                {
                    Advance(r);
                }
            }
        }

        private void Advance(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = Engine.frame;
            r.until = Engine.clock + ((r.body.Current as WaitForSeconds)?.seconds ?? 0f);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float smoothDeltaTime { get; internal set; }
    }

    /// <summary>The keyboard is a device: the host sets what is held and pressed.</summary>
    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly HashSet<string> pressed = new HashSet<string>();

        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0f;

        /// <summary>True only in the frame after the host pressed the button.</summary>
        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void PressButton(string buttonName) => pressed.Add(buttonName);

        internal static void Clear()
        {
            axes.Clear();
            pressed.Clear();
        }

        internal static void EndFrame() => pressed.Clear();
    }

    /// <summary>The part that Unity itself does: the scene's objects and the frame loop.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static int frame;
        internal static double clock;

        /// <summary>One frame: Start for new scripts, Update, coroutines, then the frame's destroys.</summary>
        public static void Step(float deltaTime)
        {
            frame++;
            clock += deltaTime;
            Time.smoothDeltaTime = frame == 1 ? deltaTime : Time.smoothDeltaTime + (deltaTime - Time.smoothDeltaTime) * 0.2f;
            Time.deltaTime = deltaTime;
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
            foreach (var b in Behaviours())
            {
                b.Call("Update");
            }
            foreach (var b in Behaviours())
            {
                b.RunCoroutines();
            }
            Input.EndFrame();
            foreach (var obj in doomed)
            {
                obj.SetActive(false);
                objects.Remove(obj);
            }
            doomed.Clear();
        }

        /// <summary>Empties the scene, as loading another level does, and resets time and input.</summary>
        public static void Clear()
        {
            objects.Clear();
            doomed.Clear();
            frame = 0;
            clock = 0;
            Time.deltaTime = Time.smoothDeltaTime = 0f;
            Input.Clear();
        }

        private static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }
}
