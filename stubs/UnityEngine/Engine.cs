// Stand-in for the Unity engine: the part a host drives. It holds the scenes in build order, runs one
// frame at a time (Start, Update, coroutines, OnMouseDown, a plain box physics, destroys, scene loads)
// and takes the input for the coming frame. It is not Unity's API; the scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public string method;
            public double wake;
            public bool stopped;
        }

        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static List<GameObject> objects = new List<GameObject>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static long frames;
        internal static int sceneIndex = -1, pendingLoad = -1;
        internal static string sceneName = "";

        /// <summary>Every line printed, in order, so that a run or a test can see what happened.</summary>
        public static readonly List<string> log = new List<string>();
        /// <summary>Set when the game quits.</summary>
        public static bool quit;

        /// <summary>Input for the coming frame. Touches, pressed keys and mouse buttons last one frame.</summary>
        public static readonly List<Touch> touches = new List<Touch>();
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysPressed = new HashSet<KeyCode>();
        public static Vector3 mousePosition;
        public static bool mouseDown, mouseUp;

        public static IReadOnlyList<GameObject> Objects => objects;
        static double now => frames * (double)Time.deltaTime;

        /// <summary>Forgets the scenes, the objects, the input and the preferences.</summary>
        public static void Reset()
        {
            scenes.Clear();
            DropScene();
            log.Clear();
            ClearFrameInput();
            keysHeld.Clear();
            mousePosition = new Vector3();
            PlayerPrefs.values.Clear();
            PlayerPrefs.path = null;
            Screen.width = 960;
            Screen.height = 540;
            frames = 0;
            sceneIndex = pendingLoad = -1;
            sceneName = "";
            quit = false;
        }

        /// <summary>Adds a scene at the next build index; build creates its objects.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

        /// <summary>Keeps the preferences in this file, reading what it holds now.</summary>
        public static void UsePrefsFile(string path) => PlayerPrefs.Load(path);

        /// <summary>The stored preferences as lines "key = value".</summary>
        public static IEnumerable<string> Prefs => PlayerPrefs.values.Select(p => $"{p.Key} = {PlayerPrefs.Text(p.Value)}");

        /// <summary>A GameObject kept out of every scene, for Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        public static void Log(string line)
        {
            Console.WriteLine(line);
            log.Add(line);
        }

        /// <summary>Drops the current scene and creates the one at this index now.</summary>
        public static void Load(int index)
        {
            DropScene();
            pendingLoad = -1;
            sceneIndex = index;
            sceneName = scenes[index].name;
            Log($"scene {index} {sceneName}");
            scenes[index].build();
        }

        static void DropScene()
        {
            objects = new List<GameObject>();
            doomed.Clear();
            routines.Clear();
            touching.Clear();
        }

        /// <summary>Runs one frame of Time.deltaTime. Returns whether it loaded a scene.</summary>
        public static bool Frame()
        {
            frames++;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(Behaviours).ToList();
            foreach (var behaviour in live.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in live)
                if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                    Send(behaviour, "Update");
            foreach (var routine in routines.ToList())
                if (!routine.stopped && routine.wake <= now + 1e-6)
                    Advance(routine);
            if (mouseDown)
                foreach (var target in objects.Where(o => o.activeInHierarchy && o.GetComponent<GUITexture>() is GUITexture t && t.HitTest(mousePosition)).ToList())
                    Send(target, "OnMouseDown");
            Physics();
            foreach (var gone in doomed)
                objects.RemoveAll(o => IsWithin(o, gone));
            doomed.Clear();
            routines.RemoveAll(r => !objects.Contains(r.owner.gameObject));
            ClearFrameInput();
            if (pendingLoad < 0)
                return false;
            Load(pendingLoad);
            return true;
        }

        static void ClearFrameInput()
        {
            touches.Clear();
            keysPressed.Clear();
            mouseDown = mouseUp = false;
        }

        internal static void Add(GameObject o) => objects.Add(o);

        internal static void Destroy(GameObject o) => doomed.Add(o);

        static bool IsWithin(GameObject o, GameObject root) => o == root || (o.transform.parent != null && IsWithin(o.transform.parent.gameObject, root));

        static IEnumerable<MonoBehaviour> Behaviours(GameObject o) => o.components.OfType<MonoBehaviour>();

        /// <summary>Calls the named message on every behaviour of the object, whatever its access.</summary>
        static void Send(GameObject o, string message, params object[] args)
        {
            foreach (var behaviour in Behaviours(o).ToList())
                Send(behaviour, message, args);
        }

        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || method.GetParameters().Length != args.Length)
                return;
            try
            {
                method.Invoke(behaviour, args);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is printed and the frame goes on.
                Log($"{e.InnerException.GetType().Name}: {e.InnerException.Message}");
            }
        }

        /// <summary>Runs the routine to its first yield, as Unity does.</summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var name = body.GetType().Name;
            var routine = new Routine { owner = owner, body = body, method = name.Substring(1, Math.Max(0, name.IndexOf('>') - 1)) };
            routines.Add(routine);
            Advance(routine);
        }

        internal static void StopCoroutine(MonoBehaviour owner, string method)
        {
            foreach (var routine in routines.Where(r => r.owner == owner && r.method == method))
                routine.stopped = true;
        }

        static void Advance(Routine routine)
        {
            if (!routine.body.MoveNext() || routine.stopped)
                routines.Remove(routine);
            else
                routine.wake = now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime);
        }

        /// <summary>
        /// Each pair of colliders on active objects that has begun to overlap: OnTriggerEnter to both
        /// when either is a trigger, else OnCollisionEnter; OnTriggerExit once a trigger pair parts.
        /// </summary>
        static void Physics()
        {
            var colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
            var overlapping = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var pair = (colliders[i], colliders[j]);
                    if (!Overlap(pair.Item1, pair.Item2))
                        continue;
                    overlapping.Add(pair);
                    if (touching.Contains(pair))
                        continue;
                    if (pair.Item1.isTrigger || pair.Item2.isTrigger)
                    {
                        Send(pair.Item1.gameObject, "OnTriggerEnter", pair.Item2);
                        Send(pair.Item2.gameObject, "OnTriggerEnter", pair.Item1);
                    }
                    else
                    {
                        Send(pair.Item1.gameObject, "OnCollisionEnter", new Collision(pair.Item2.gameObject));
                        Send(pair.Item2.gameObject, "OnCollisionEnter", new Collision(pair.Item1.gameObject));
                    }
                }
            foreach (var (a, b) in touching.Where(p => !overlapping.Contains(p) && colliders.Contains(p.Item1) && colliders.Contains(p.Item2)))
                if (a.isTrigger || b.isTrigger)
                {
                    Send(a.gameObject, "OnTriggerExit", b);
                    Send(b.gameObject, "OnTriggerExit", a);
                }
            touching = overlapping;
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) <= (a.size.x + b.size.x) / 2
                && Math.Abs(p.y - q.y) <= (a.size.y + b.size.y) / 2
                && Math.Abs(p.z - q.z) <= (a.size.z + b.size.z) / 2;
        }
    }
}
