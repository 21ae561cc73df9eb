// Stand-in for the Unity engine's player loop and scene loading: the frame loop that the host in
// example/ drives (Start, Update, coroutines, pending Destroy calls and scene loads), the scene
// registry and prefabs. Unity itself can't run here; this is no rebuild of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static bool makingPrefab;
        internal static int frameCount;
        public static bool quit;

        // The objects of the scene: prefabs are kept out of it.
        public static IEnumerable<GameObject> Scene() => objects.Where(g => !g.prefab).ToList();

        // Objects built here are prefabs: not found, not updated, copied by Instantiate.
        public static GameObject Prefab(Func<GameObject> build)
        {
            makingPrefab = true;
            try { return build(); }
            finally { makingPrefab = false; }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            if (Advance(c))
                coroutines.Add(c);
            return c;
        }

        static bool Advance(Coroutine c)
        {
            if (!c.routine.MoveNext())
                return false;
            c.frame = frameCount;
            c.wakeAt = Time.time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0f);
            return true;
        }

        static bool Runs(MonoBehaviour m) => m && m.enabled && m.gameObject.activeInHierarchy;

        // One frame: Start for new scripts, Update, coroutines, then due Destroy calls and a
        // pending scene load.
        public static void Step()
        {
            frameCount++;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> scripts = Scene().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour m in scripts.Where(m => !m.started))
                if (Runs(m))
                {
                    m.started = true;
                    m.Call("Start");
                }
            foreach (MonoBehaviour m in scripts.Where(m => m.started))
                if (Runs(m))
                    m.Call("Update");
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.owner || !c.owner.gameObject.activeInHierarchy)
                    coroutines.Remove(c);
                else if (coroutines.Contains(c) && c.frame < frameCount && Time.time >= c.wakeAt && !Advance(c))
                    coroutines.Remove(c);
            }
            Input.pressed = null;
            DestroyDue();
            AsyncOperation ready = loads.FirstOrDefault(l => l.allowSceneActivation);
            if (ready != null)
            {
                loads.Clear();
                SceneManagement.SceneManager.pending = ready.scene;
            }
            if (SceneManagement.SceneManager.pending != null)
            {
                SceneManagement.SceneManager.LoadScene(SceneManagement.SceneManager.pending);
                DestroyDue();
            }
        }

        static void DestroyDue()
        {
            foreach (var d in doomed.Where(d => d.at <= Time.time).ToList())
            {
                doomed.Remove(d);
                if (d.obj)
                    Object.DestroyNow(d.obj);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // Scenes are built by what the host registered under their names.
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string pending;
        public static string current;

        public static void Register(string name, Action build) => scenes[name] = build;

        // Drops every object not kept by DontDestroyOnLoad and builds the named scene.
        public static void LoadScene(string name)
        {
            pending = null;
            foreach (GameObject g in Engine.Scene().Where(g => g.transform.parent == null && !g.keep))
                Object.DestroyNow(g);
            Engine.coroutines.RemoveAll(c => !c.owner);
            RenderSettings.skybox = null;
            current = name;
            scenes[name]();
        }
    }
}
