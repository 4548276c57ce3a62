// Stand-in for the Unity engine's player loop and scene loading. Host is not Unity's: it holds the
// calls with which the example and the tests do the engine's part (Register, Run, Reset, Objects).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float at;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static bool building;
        internal static string pendingScene;
        static int frame;

        /// <summary>The live objects, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects => objects;

        public static void Register(string scene, System.Action build) => scenes[scene] = build;

        /// <summary>Runs frames of 1/30 s for the given span of game time.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)System.Math.Round(seconds * 30); n > 0; n--)
            {
                Step();
            }
        }

        /// <summary>Destroys every object and forgets PlayerPrefs, coroutines and time.</summary>
        public static void Reset()
        {
            foreach (var o in objects.ToList()) Destroy(o);
            routines.Clear();
            pendingScene = null;
            frame = 0;
            Time.time = 0;
            PlayerPrefs.DeleteAll();
        }

        static void Step()
        {
            Time.time = ++frame / 30f;
            var behaviours = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var b in behaviours.Where(b => b.live && !b.destroyed && !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours.Where(b => b.live && !b.destroyed && b.started))
            {
                Send(b, "Update");
            }
            foreach (var r in routines.ToList())
            {
                if (routines.Contains(r) && Time.time >= r.at) Advance(r);
            }
            if (pendingScene != null) Load();
        }

        /// <summary>Destroys what DontDestroyOnLoad did not keep, builds the scene, then wakes its objects in order.</summary>
        static void Load()
        {
            string scene = pendingScene;
            pendingScene = null;
            foreach (var o in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Destroy(o);
            int made = objects.Count;
            building = true;
            scenes[scene]();
            building = false;
            foreach (var o in objects.Skip(made).ToList())
            {
                foreach (var b in o.GetComponents<Behaviour>()) b.Refresh();
            }
        }

        static bool Under(GameObject o, GameObject root)
        {
            for (var t = o.transform; !ReferenceEquals(t, null); t = t.parent)
            {
                if (ReferenceEquals(t.gameObject, root)) return true;
            }
            return false;
        }

        internal static void Refresh(GameObject root)
        {
            foreach (var o in objects.Where(o => Under(o, root)).ToList())
            {
                foreach (var b in o.GetComponents<Behaviour>()) b.Refresh();
            }
        }

        internal static void Destroy(GameObject root)
        {
            foreach (var o in objects.Where(o => Under(o, root)).ToList())
            {
                o.dead = true;
                objects.Remove(o);
            }
            routines.RemoveAll(r => r.owner.destroyed);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
        }

        internal static void StopCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

        /// <summary>Runs a coroutine to its next yield: WaitForSeconds resumes once that time has passed, anything else next frame.</summary>
        static void Advance(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.at = r.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : (frame + 1) / 30f;
        }

        /// <summary>Calls a message by name, private or public. As in Unity, an exception is logged and the frame goes on.</summary>
        internal static void Send(MonoBehaviour target, string message)
        {
            try
            {
                target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes)?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                System.Console.WriteLine($"Exception in {target.name}.{message}: {e.InnerException.Message}");
            }
        }

        /// <summary>What the activity's UnitySendMessage does: the message goes to each behaviour of the active object so named.</summary>
        internal static void SendMessage(string objectName, string message)
        {
            foreach (var b in GameObject.Find(objectName).GetComponents<MonoBehaviour>()) Send(b, message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene registered under this name replaces the current one at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Host.pendingScene = sceneName;
    }
}
