// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager (the engine is not rebuilt here):
// progress reaches 0.9 over a few frames; once activation is allowed the named scene replaces the
// old one.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            Engine.loadingScene = new AsyncOperation { sceneName = sceneName };
            return Engine.loadingScene;
        }
    }
}
