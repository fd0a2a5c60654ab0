// Part of the stand-in for the Unity engine (see UnityEngine.cs): scenes in build order.
using System;

namespace UnityEngine.SceneManagement;

public record struct Scene(string name, int buildIndex);

public static class SceneManager
{
    public static string[] buildOrder = [];
    public static event Action<Scene> sceneLoaded;
    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string sceneName) => Load(Array.IndexOf(buildOrder, sceneName), sceneName);

    public static void LoadScene(int sceneBuildIndex) => Load(sceneBuildIndex, sceneBuildIndex);

    /// <summary>
    /// The scene loads at once, unlike Unity, where LoadScene completes in the next frame.
    /// </summary>
    static void Load(int index, object asked)
    {
        if (index < 0 || index >= buildOrder.Length)
        {
            Debug.Log("Error: scene " + asked + " is not in the build order");
            return;
        }
        GameObject.all.Clear();
        Player.timers.Clear();
        active = new Scene(buildOrder[index], index);
        sceneLoaded?.Invoke(active);
    }
}
