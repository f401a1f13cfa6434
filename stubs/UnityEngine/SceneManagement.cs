// Stand-in for Unity's scene loading (UnityEngine.SceneManagement). Not Unity: the switch comes at the
// start of the next frame, when the old scene's objects are destroyed and sceneLoaded lets the player
// build the new one.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        static string PENDING;
        static AsyncOperation OPERATION;

        public static void LoadScene(string sceneName) { LoadSceneAsync(sceneName); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            PENDING = sceneName;
            OPERATION = new AsyncOperation();
            return OPERATION;
        }

        internal static void SWITCH()
        {
            if (PENDING == null) return;
            string loading = PENDING;
            PENDING = null;
            foreach (Transform root in Host.ROOTS.ToArray()) Object.Destroy(root.gameObject);
            if (sceneLoaded != null) sceneLoaded(new Scene { name = loading }, LoadSceneMode.Single);
            OPERATION.isDone = true;
        }
    }
}
