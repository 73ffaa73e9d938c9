// Stand-in for the Unity engine: scene loading by build index or name. The scene changes at the end of the frame.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.requested = sceneBuildIndex;

        public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(Engine.BuildList, sceneName));
    }
}
