// Stand-in for Unity's UnityEngine.Vector2 (the engine is not rebuilt here).
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
