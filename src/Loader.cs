using UnityEngine.SceneManagement;

/// <summary>
/// Scene loading shared by the menu, the story world and the episodes: Load hands the name to the
/// scene manager, which loads it at the end of the frame; SceneName answers the active scene.
/// </summary>
public static class Loader
{
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
    }

    public static string SceneName()
    {
        return SceneManager.GetActiveScene().name;
    }
}
