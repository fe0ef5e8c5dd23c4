// Stand-in for Unity's UnityEngine.Collider2D (the engine is not rebuilt here).
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }
}
