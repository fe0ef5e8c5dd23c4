// Stand-in for Unity's UnityEngine.Rigidbody2D (the engine is not rebuilt here).
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public float mass = 1;
    }
}
