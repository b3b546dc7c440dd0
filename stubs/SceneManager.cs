// A plain stand-in for Unity's scene loading, not the engine: only what the scripts and the host call.
using System;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name;
    public int buildIndex;
}

public static class SceneManager
{
    /// <summary>
    /// the build order: the three scenes the scripts name
    /// </summary>
    static readonly string[] scenes = { "Play", "Level", "Game" };
    static Scene active;

    /// <summary>
    /// called after each load; the player builds the scene's objects there
    /// </summary>
    public static Action<Scene> sceneLoaded;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(scenes, sceneName));

    public static void LoadScene(int sceneBuildIndex)
    {
        active = new Scene { name = scenes[sceneBuildIndex], buildIndex = sceneBuildIndex };
        MonoBehaviour.routines.Clear();
        sceneLoaded?.Invoke(active);
    }
}
