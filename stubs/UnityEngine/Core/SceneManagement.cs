// Stand-in for UnityEngine.SceneManagement: scene loading without content (loads take effect at the next frame).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    // There is no build-settings list: a scene loaded by index has no name, one loaded by name has index -1.
    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }

        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        private static Scene active = new Scene("", 0);
        internal static readonly Queue<(Scene scene, AsyncOperation operation)> pending = new Queue<(Scene, AsyncOperation)>();

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            pending.Enqueue((new Scene("", sceneBuildIndex), null));
        }

        public static void LoadScene(string sceneName)
        {
            pending.Enqueue((new Scene(sceneName, -1), null));
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            AsyncOperation operation = new AsyncOperation();
            pending.Enqueue((new Scene("", sceneBuildIndex), operation));
            return operation;
        }

        internal static void Activate(Scene scene)
        {
            active = scene;
            // The sceneLoaded event always reports LoadSceneMode.Single, whereas Unity reports the
            // mode the scene was actually loaded with.
            sceneLoaded?.Invoke(scene, LoadSceneMode.Single);
        }

        internal static void Reset()
        {
            pending.Clear();
            active = new Scene("", 0);
            sceneLoaded = null;
        }
    }
}
