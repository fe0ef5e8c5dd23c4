// Stand-in for Unity's UnityEngine.Debug (the engine is not rebuilt here).
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
