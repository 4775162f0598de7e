// Stand-in for the Unity engine's scene loading: there are no scene files, so the program that plays
// the game sets builder, which makes the named scene's objects in code.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> builder;

        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("Scene loaded: " + sceneName);
            Engine.Unload();
            builder?.Invoke(sceneName);
        }
    }
}
