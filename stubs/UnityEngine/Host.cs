// Stand-in for the Unity player loop: not part of Unity's API. The program that does Unity's part (Player/)
// registers the scenes and resources here, feeds the input and runs the frames at a fixed game-time step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<Object>> resourceLoaders = new Dictionary<string, Func<Object>>();
        static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static string pendingLevel;
        static long frameCount;

        public static float deltaTime = 1f / 30f;
        /// <summary>
        /// Game time is the frame count times the fixed step, so it moves only when Frame is
        /// called; Unity's Time.time follows the clock.
        /// </summary>
        public static double time { get { return frameCount * (double)deltaTime; } }
        public static bool QuitRequested { get; internal set; }
        public static Action<string> Report = Console.WriteLine;

        // Forgets every object, coroutine, scene, resource and key, as a new start of the program.
        public static void Reset()
        {
            roots.Clear();
            coroutines.Clear();
            scenes.Clear();
            resourceLoaders.Clear();
            resources.Clear();
            pendingLevel = null;
            frameCount = 0;
            QuitRequested = false;
            Input.Clear();
            PlayerPrefs.Reload();
        }

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        public static void RegisterResource(string name, Func<Object> load)
        {
            resourceLoaders[name] = load;
        }

        internal static Object LoadResource(string name)
        {
            if (!resources.ContainsKey(name))
                resources[name] = resourceLoaders[name]();
            return resources[name];
        }

        // A prefab: an object that is not in the scene, so that only its copies wake up and run.
        public static GameObject CreatePrefab(string name)
        {
            return new GameObject(name, false) { isPrefab = true };
        }

        public static void KeyDown(KeyCode key)
        {
            Input.pendingDown.Add(key);
        }

        public static void KeyUp(KeyCode key)
        {
            Input.pendingUp.Add(key);
        }

        internal static void Register(GameObject go)
        {
            roots.Add(go);
        }

        public static IEnumerable<GameObject> LiveObjects()
        {
            foreach (GameObject root in roots.ToList())
                if (root.transform.parent == null && root.IsLive)
                    foreach (GameObject go in Hierarchy(root))
                        yield return go;
        }

        static IEnumerable<GameObject> Hierarchy(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
                foreach (GameObject descendant in Hierarchy(child.gameObject))
                    yield return descendant;
        }

        // One frame: input, the events handed in (clicks), Start, Update, coroutines, then a pending level load.
        public static void Frame(Action events = null)
        {
            frameCount++;
            Input.BeginFrame();
            if (events != null)
                Guard(events);
            List<MonoBehaviour> behaviours = ActiveBehaviours();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                Guard(() => b.Call("Start"));
            }
            foreach (MonoBehaviour b in behaviours)
                if (!b.destroyed && b.gameObject.activeInHierarchy)
                    Guard(() => b.Call("Update"));
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done || c.lastStepFrame == frameCount || c.waitingOn is Coroutine)
                    continue;
                if (c.waitingOn is WaitForSeconds && time + 1e-6 < c.resumeAt)
                    continue;
                Step(c);
            }
            if (pendingLevel != null)
                LoadPendingLevel();
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            return LiveObjects().Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled && b.awoken).ToList();
        }

        static void LoadPendingLevel()
        {
            foreach (GameObject root in roots.ToList())
            {
                bool isRoot = root.transform.parent == null;
                if (isRoot && !root.keptOnLoad)
                    root.DestroyHierarchy();
                if (!isRoot || root.destroyed)
                    roots.Remove(root);
            }
            string level = pendingLevel;
            // A level that was never registered throws KeyNotFoundException here, outside Guard;
            // Unity logs an error and stays in the current scene.
            scenes[level]();
            pendingLevel = null;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.lastStepFrame = frameCount;
            c.waitingOn = null;
            while (true)
            {
                bool more;
                try
                {
                    more = c.routine.MoveNext();
                }
                catch (Exception e)
                {
                    Report("exception: " + e);
                    more = false;
                }
                if (c.done)
                    return;
                if (!more)
                {
                    Finish(c);
                    return;
                }
                object current = c.routine.Current;
                if (current is Coroutine child)
                {
                    if (child.done)
                        continue;
                    child.parent = c;
                    c.waitingOn = child;
                }
                else if (current is WaitForSeconds wait)
                {
                    c.waitingOn = wait;
                    c.resumeAt = time + wait.seconds;
                }
                return;
            }
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
            if (c.parent != null && !c.parent.done && c.parent.waitingOn == c)
                Step(c.parent);
        }

        internal static void StopCoroutines(Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in coroutines.Where(which).ToList())
            {
                c.done = true;
                coroutines.Remove(c);
            }
        }

        internal static void StopCoroutinesOf(Object owner)
        {
            StopCoroutines(c => c.owner == owner);
        }

        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Report("exception: " + (e.InnerException ?? e));
            }
        }
    }
}
