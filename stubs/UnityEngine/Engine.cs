// Stand-in for the Unity engine's player loop and scene loading: the host side of the engine
// stand-in. A host (the console program or a test) builds objects, then runs frames here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        const double FrameTime = 0.02;

        /// <summary>Scene names in build order; LoadScene by index or name reads them.</summary>
        public static string[] scenes = new string[0];
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Action<Scene> loaded;
        public static bool quit;

        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), next = new HashSet<KeyCode>();
        internal static Scene scene = new Scene { name = "", buildIndex = -1 };
        static readonly List<Routine> routines = new List<Routine>();
        static double clock;
        static int frame, pending = -1;
        static bool inFrame;

        class Routine
        {
            public IEnumerator it;
            public int frame;
            public double due;
        }

        public static void Reset()
        {
            scenes = new string[0];
            objects.Clear();
            routines.Clear();
            prefs.Clear();
            axes.Clear();
            keys.Clear();
            next.Clear();
            scene = new Scene { name = "", buildIndex = -1 };
            clock = 0;
            pending = -1;
            quit = false;
            Time.timeScale = 1;
            Time.time = Time.deltaTime = 0;
            AudioListener.volume = 1;
            AudioListener.pause = false;
            Advertisements.Advertisement.result = Advertisements.ShowResult.Finished;
        }

        /// <summary>Holds the key down for the next frame.</summary>
        public static void Press(KeyCode key) => next.Add(key);

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
                Frame();
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = (float)FrameTime * Time.timeScale;
            clock += FrameTime * Time.timeScale;
            Time.time = (float)clock;
            (keys, next) = (next, keys);
            inFrame = true;
            foreach (var b in Behaviours(false))
            {
                b.started = true;
                Call(b, "Start");
            }
            // FixedUpdate runs once per frame whenever time runs, where Unity runs it per 0.02 s
            // of scaled time, so at any timeScale other than 1 the call counts differ.
            if (Time.timeScale != 0)
                foreach (var b in Behaviours(true))
                    Call(b, "FixedUpdate");
            foreach (var b in Behaviours(true))
                Call(b, "Update");
            foreach (var r in routines.ToArray())
                if (r.frame < frame && clock + 1e-6 >= r.due)
                    Step(r);
            keys.Clear();
            inFrame = false;
            if (pending >= 0)
                Load(pending);
        }

        static IEnumerable<MonoBehaviour> Behaviours(bool started) =>
            objects.ToArray().Where(o => o.activeSelf).SelectMany(o => o.components.ToArray())
                .OfType<MonoBehaviour>().Where(b => b.enabled && b.started == started);

        internal static void Start(MonoBehaviour owner, IEnumerator it)
        {
            // A destroyed object starts no coroutine.
            if (!objects.Contains(owner.gameObject))
                return;
            var r = new Routine { it = it };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            bool more = false;
            try { more = r.it.MoveNext(); }
            catch (Exception e) { Debug.LogError(e); }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            r.due = clock + (r.it.Current is WaitForSeconds w ? w.seconds : 0);
        }

        /// <summary>Calls every method of that name with no parameter or one, any visibility.</summary>
        internal static bool Call(Component c, string name, object arg = null)
        {
            bool found = false;
            foreach (var m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                int count = m.GetParameters().Length;
                if (m.Name != name || count > 1)
                    continue;
                found = true;
                try { m.Invoke(c, count == 0 ? null : new[] { arg }); }
                catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
            }
            return found;
        }

        /// <summary>Awake once, then OnEnable: on adding to an active object or on activation.</summary>
        internal static void Enable(Component c)
        {
            if (!(c is MonoBehaviour b))
                return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled)
                Call(b, "OnEnable");
        }

        internal static void Request(int index)
        {
            if (index < 0 || index >= scenes.Length)
            {
                Debug.LogError("Scene " + index + " couldn't be loaded because it is not in the build settings");
                return;
            }
            pending = index;
            // Outside a frame the load happens at once, whereas Unity completes a LoadScene only
            // in a later frame.
            if (!inFrame)
                Load(index);
        }

        static void Load(int index)
        {
            pending = -1;
            // Objects are dropped with no OnDisable or OnDestroy call, unlike Unity, which sends
            // both when a scene unloads.
            objects.Clear();
            routines.Clear();
            scene = new Scene { name = scenes[index], buildIndex = index };
            loaded?.Invoke(scene);
        }
    }
}
