// A plain stand-in for Unity's SceneManager: LoadScene records the scene that Host.cs loads next.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static string loaded;
    public static void LoadScene(string name) => loaded = name;
}
