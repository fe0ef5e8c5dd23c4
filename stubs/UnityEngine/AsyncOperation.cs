// Stand-in for Unity's UnityEngine.AsyncOperation (the engine is not rebuilt here).
namespace UnityEngine
{
    public class AsyncOperation
    {
        public float progress { get; internal set; }

        public bool allowSceneActivation = true;

        internal string sceneName;
    }
}
