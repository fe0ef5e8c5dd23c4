// Stand-in for Unity's UnityEngine.BoxCollider2D (the engine is not rebuilt here).
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
        public Vector2 offset;
    }
}
