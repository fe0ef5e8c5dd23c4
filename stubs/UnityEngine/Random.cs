// Stand-in for Unity's UnityEngine.Random (the engine is not rebuilt here).
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
