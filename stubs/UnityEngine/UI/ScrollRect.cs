// Stand-in for Unity's UnityEngine.UI.ScrollRect (the engine is not rebuilt here).
namespace UnityEngine.UI
{
    public class ScrollRect : Component
    {
        public float verticalNormalizedPosition;
    }
}
