// Stand-in for the Unity player loop: EngineHost runs frames and resets engine state (host and tests only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static event Action Resetting;

        public static void RunFrames(int count, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < count; i++)
                Engine.Frame(deltaTime);
        }

        // Hands the engine an asset for a Resources path, as the project's asset would hold it. A GameObject
        // asset leaves the scene (no frames, not found) and its root is set active, as a prefab is stored.
        public static void AddResource(string path, Object asset)
        {
            if (asset is GameObject go)
            {
                Engine.objects.RemoveAll(g => go.transform.Descendants().Contains(g.transform));
                go.active = true;
            }
            Engine.resources[path] = asset;
        }

        public static void Quit()
        {
            Engine.SendToAll("OnApplicationQuit");
        }

        public static void Reset()
        {
            for (int pass = 0; pass < 10 && Engine.objects.Count > 0; pass++)
                foreach (GameObject go in Engine.objects.Where(g => g.transform.parent == null).ToList())
                    Engine.DestroyNow(go);
            Engine.objects.Clear();
            Engine.phase = FramePhase.None;
            Engine.coroutines.Clear();
            Engine.pendingDestroy.Clear();
            Engine.fixedSteps = 0;
            Engine.resources.Clear();
            Engine.fixedAccumulator = 0f;
            Time.Reset();
            SceneManager.Reset();
            PlayerPrefs.Reset();
            Application.targetFrameRate = -1;
            Resetting?.Invoke();
        }
    }

    internal enum FramePhase { None, Fixed, Update, EndOfFrame }

    internal static partial class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        internal static FramePhase phase;
        internal static int fixedSteps;
        internal static float fixedAccumulator;
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal static void Frame(float dt)
        {
            while (SceneManager.pending.Count > 0)
            {
                (Scene scene, AsyncOperation operation) = SceneManager.pending.Dequeue();
                foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.keptAcrossLoads).ToList())
                    DestroyNow(go);
                if (operation != null)
                    operation.isDone = true;
                SceneManager.Activate(scene);
            }
            Time.frameCount++;
            Time.unscaledDeltaTime = dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.unscaledTime += dt;
            // Unity's realtimeSinceStartup follows the real clock, while this stub advances it
            // only by each frame's simulated dt.
            Time.realtimeSinceStartup += dt;
            RunStarts();
            fixedAccumulator += Time.deltaTime;
            // Unity clamps a frame's time by Time.maximumDeltaTime, which limits the fixed steps
            // per frame; this loop has no cap, so a dt of 1 at a fixedDeltaTime of 0.02 runs all
            // 50 FixedUpdate steps within one frame.
            while (Time.fixedDeltaTime > 0f && fixedAccumulator >= Time.fixedDeltaTime)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                fixedSteps++;
                phase = FramePhase.Fixed;
                SendToAll("FixedUpdate");
                Physics.DetectContacts();
                RunCoroutines();
            }
            phase = FramePhase.Update;
            SendToAll("Update");
            RunCoroutines();
            SendToAll("LateUpdate");
            ProcessDestroys();
            phase = FramePhase.EndOfFrame;
            RunCoroutines();
            ProcessDestroys();
            phase = FramePhase.None;
        }

        private static IEnumerable<MonoBehaviour> LiveBehaviours()
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
        }

        private static void RunStarts()
        {
            List<MonoBehaviour> due;
            while ((due = LiveBehaviours().Where(b => b.enabled && b.awoken && !b.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour b in due)
                {
                    if (b.started || b.destroyed || !b.isActiveAndEnabled)
                        continue;
                    b.started = true;
                    if (Send(b, "Start") is IEnumerator routine)
                        b.StartCoroutine(routine);
                }
            }
        }

        internal static void SendToAll(string message)
        {
            foreach (MonoBehaviour b in LiveBehaviours())
                if (b.started && !b.destroyed && b.isActiveAndEnabled)
                    Send(b, message);
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToList())
                if (!co.done && co.Ready(phase))
                    co.Advance();
        }

        // A message with an argument (OnTrigger.../OnCollision...) may also be declared without parameters.
        internal static object Send(Component c, string message, object arg = null)
        {
            if (!(c is MonoBehaviour))
                return null;
            Type type = c.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1 && m.GetParameters().All(p => p.ParameterType.IsInstanceOfType(arg)));
                messages[(type, message)] = method;
            }
            if (method == null)
                return null;
            try
            {
                return method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        internal static void Activate(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            if (c is Behaviour b && b.enabled && !c.onEnableCalled && !c.destroyed && c.gameObject.activeInHierarchy)
            {
                c.onEnableCalled = true;
                Send(c, "OnEnable");
            }
        }

        internal static void SetEnabledState(Behaviour b, bool enabled)
        {
            if (enabled)
                Activate(b);
            else if (b.onEnableCalled)
            {
                b.onEnableCalled = false;
                Send(b, "OnDisable");
            }
        }

        internal static void ChangeActivity(GameObject go, Action change)
        {
            List<GameObject> subtree = go.transform.Descendants().Select(t => t.gameObject).ToList();
            List<bool> before = subtree.Select(g => g.activeInHierarchy).ToList();
            change();
            for (int i = 0; i < subtree.Count; i++)
            {
                GameObject g = subtree[i];
                if (g.destroyed || g.activeInHierarchy == before[i])
                    continue;
                foreach (Component c in g.components.ToList())
                {
                    if (c.destroyed)
                        continue;
                    if (g.activeInHierarchy)
                        Activate(c);
                    else
                        Deactivate(c);
                }
            }
        }

        private static void Deactivate(Component c)
        {
            if (c is Behaviour b)
                SetEnabledState(b, false);
            if (c is MonoBehaviour m)
                StopCoroutines(m);
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines.Where(co => co.owner == owner).ToList())
                co.Stop();
        }

        internal static void QueueDestroy(Object obj)
        {
            if (obj is Transform)
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (obj != null && !pendingDestroy.Any(o => ReferenceEquals(o, obj)))
                pendingDestroy.Add(obj);
        }

        private static void ProcessDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                Object obj = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                if (!obj.destroyed)
                    DestroyNow(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is Component c)
            {
                Deactivate(c);
                if (c.awoken)
                    Send(c, "OnDestroy");
                c.gameObject?.components.RemoveAll(x => ReferenceEquals(x, c));
                c.destroyed = true;
            }
            else if (obj is GameObject go)
            {
                List<GameObject> subtree = go.transform.Descendants().Select(t => t.gameObject).ToList();
                foreach (Component comp in subtree.SelectMany(g => g.components).ToList())
                    Deactivate(comp);
                foreach (Component comp in subtree.SelectMany(g => g.components).ToList())
                {
                    if (comp.awoken)
                        Send(comp, "OnDestroy");
                    comp.destroyed = true;
                }
                go.transform.Detach();
                objects.RemoveAll(subtree.Contains);
                subtree.ForEach(g => g.destroyed = true);
            }
            else
                obj.destroyed = true;
        }

        internal static IEnumerable<Object> FindObjects(Type type)
        {
            foreach (GameObject go in objects.Where(g => g.activeInHierarchy).ToList())
            {
                if (type.IsInstanceOfType(go))
                    yield return go;
                foreach (Component c in go.components.Where(type.IsInstanceOfType).ToList())
                    if (!c.destroyed)
                        yield return c;
            }
        }
    }
}
