using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the scenes of the build by name.
/// </summary>
public static class SceneController
{
    public static bool IsValid(string name)
    {
        return Application.CanStreamedLevelBeLoaded(name);
    }

    /// <summary>
    /// False when the scene could not be loaded.
    /// </summary>
    public static bool LoadScene(string name)
    {
        SceneManager.LoadScene(name);
        return SceneManager.GetActiveScene().name == name;
    }
}
