// Stand-in for Unity's UnityEngine.Behaviour (the engine is not rebuilt here).
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;

        internal bool started;
    }
}
