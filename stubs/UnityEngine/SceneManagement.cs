// Stand-in for Unity's scene management and event-system types: scenes are names in the build
// settings (Engine.scenes), and a load replaces every object.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => Engine.scene;

        /// <summary>Takes effect at the end of the frame; a name not in the build settings loads nothing.</summary>
        public static void LoadScene(string sceneName)
        {
            int index = Array.IndexOf(Engine.scenes, sceneName);
            if (index < 0)
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it is not in the build settings");
            else
                Engine.Request(index);
        }

        public static void LoadScene(int sceneBuildIndex) => Engine.Request(sceneBuildIndex);
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
    }
}
