// Stand-in for the Unity engine, which is not on this machine: the player loop that Unity runs,
// its trigger events, time, input, the log and scene loading.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Not Unity's API but the engine's own part: the host (example/) loads a scene, runs frames and
    /// shows the scene in place of the screen.
    /// </summary>
    public static class Engine
    {
        /// <summary>The loaded scene's objects, children included; prefabs are taken out by Asset.</summary>
        internal static List<GameObject> objects = new List<GameObject>();
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        /// <summary>A new play session: no input, time 0; the scene goes when the host loads one.</summary>
        public static void Reset()
        {
            Input.pressed.Clear();
            Input.axes.Clear();
            Input.mousePosition = Vector3.zero;
            Time.frameCount = 0;
            SceneManager.pending = null;
        }

        /// <summary>The loaded scene's objects go and the named scene is built in their place.</summary>
        public static void Load(string sceneName)
        {
            objects.Clear();
            touching.Clear();
            SceneManager.scenes[sceneName]();
        }

        /// <summary>Makes a prefab: an asset that nothing finds and the loop never runs.</summary>
        public static GameObject Asset(GameObject prefab)
        {
            objects.Remove(prefab);
            foreach (Transform child in prefab.transform.children) Asset(child.gameObject);
            return prefab;
        }

        public static List<GameObject> Active() => objects.Where(o => o.activeInHierarchy).ToList();

        /// <summary>
        /// One frame of 1/60 s: Start once before a behaviour's first frame, FixedUpdate, the
        /// triggers, Update, the navigation agents; a scene load waits for the end of the frame.
        /// </summary>
        public static void Frame()
        {
            Time.frameCount++;
            // Objects that a Start makes get their own Start and run on this frame too.
            List<MonoBehaviour> behaviours;
            while ((behaviours = Components<MonoBehaviour>()).Any(b => !b.started))
                foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (MonoBehaviour b in behaviours) Send(b, "FixedUpdate");
            Triggers();
            foreach (MonoBehaviour b in behaviours) Send(b, "Update");
            foreach (AI.NavMeshAgent agent in Components<AI.NavMeshAgent>()) agent.Move();
            Input.pressed.Clear();
            if (SceneManager.pending != null) Load(SceneManager.pending);
            SceneManager.pending = null;
        }

        static List<T> Components<T>() => Active().SelectMany(o => o.components.OfType<T>()).ToList();

        // Calls the script's method, private as the scripts write them, the way Unity does.
        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            if (b.gameObject.activeInHierarchy)
                b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        // Each pair of active colliders that begins to overlap calls OnTriggerEnter on both objects.
        static void Triggers()
        {
            List<BoxCollider> colliders = Components<BoxCollider>();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (Overlap(colliders[i], colliders[j]) && now.Add((colliders[i], colliders[j])) && !touching.Contains((colliders[i], colliders[j])))
                    {
                        Enter(colliders[i], colliders[j]);
                        Enter(colliders[j], colliders[i]);
                    }
            touching = now;
        }

        // Boxes are axis-aligned at the object's world position.
        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 d = a.transform.position - b.transform.position, reach = (a.size + b.size) * 0.5f;
            return Math.Abs(d.x) < reach.x && Math.Abs(d.y) < reach.y && Math.Abs(d.z) < reach.z;
        }

        static void Enter(Collider self, Collider other)
        {
            foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>()) Send(b, "OnTriggerEnter", other);
        }

        /// <summary>In place of the screen: a line for each active object.</summary>
        public static string Show() => string.Concat(Active().Select(o =>
            $"{o.name} [{o.tag}] at {o.transform.position} rotation {o.transform.rotation.eulerAngles} scale {o.transform.localScale}"
            + string.Concat(o.components.Select(c => c.Show())) + "\n"));
    }

    public static class Time
    {
        public static float deltaTime => 1 / 60f;
        internal static int frameCount;
        public static float time => frameCount * deltaTime;
    }

    public static class Input
    {
        internal static HashSet<string> pressed = new HashSet<string>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>Set by the host.</summary>
        public static Vector3 mousePosition;

        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        /// <summary>The host's part: a button that goes down on this frame.</summary>
        public static void Press(string buttonName) => pressed.Add(buttonName);
        /// <summary>The host's part: an axis held until it is set again.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scenes of the build by name, each built by the host's code.</summary>
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string pending;

        /// <summary>Loads at the end of the frame, as Unity does.</summary>
        public static void LoadScene(string sceneName)
        {
            if (!scenes.ContainsKey(sceneName))
                throw new ArgumentException("Scene '" + sceneName + "' can't be loaded: no scene of that name is in the build.");
            pending = sceneName;
        }
    }
}
