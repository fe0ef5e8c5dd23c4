// Stand-in for Unity's UnityEngine.Mathf (the engine is not rebuilt here).
namespace UnityEngine
{
    public static class Mathf
    {
        public static int Min(int a, int b)
        {
            return System.Math.Min(a, b);
        }
    }
}
