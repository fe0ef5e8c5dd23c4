// Stand-in for Unity's UnityEngine.NetworkReachability (the engine is not rebuilt here).
namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }
}
