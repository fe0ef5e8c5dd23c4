// Stand-in for Unity's UnityEngine.Networking namespace (the engine is not rebuilt here):
// DailyChallengeManager imports it and calls nothing in it.
namespace UnityEngine.Networking
{
    internal class UnityWebRequest
    {
    }
}
