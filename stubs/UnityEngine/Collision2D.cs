// Stand-in for Unity's UnityEngine.Collision2D (the engine is not rebuilt here).
namespace UnityEngine
{
    public class Collision2D
    {
        public Collider2D collider;
    }
}
