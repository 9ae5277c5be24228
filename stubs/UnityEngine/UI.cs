// Stands in for the Unity engine's UI and scene modules (UnityEngine.UI.Text, UnityEngine.SceneManagement.SceneManager).
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}
