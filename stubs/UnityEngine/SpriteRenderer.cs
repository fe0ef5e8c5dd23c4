// Stand-in for Unity's UnityEngine.SpriteRenderer (the engine is not rebuilt here).
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }
}
