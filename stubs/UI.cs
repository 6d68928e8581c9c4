// Stand-in for the Unity engine's UI and scene-management members that the game's scripts call,
// and the three namespaces they name without using anything in them. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };
    }
}

// A namespace exists for a referencing project only through a type in it.
namespace UnityEngine.Advertisements { internal class Empty { } }
namespace UnityEngine.SocialPlatforms { internal class Empty { } }
namespace UnityEngine.SocialPlatforms.GameCenter { internal class Empty { } }
