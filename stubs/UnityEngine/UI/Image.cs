// Stand-in for Unity's UnityEngine.UI.Image (the engine is not rebuilt here).
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = Color.white;

        public Sprite sprite;
    }
}
