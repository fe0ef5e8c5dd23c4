// Stand-in for Unity's UnityEngine.Application (the engine is not rebuilt here).
namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// A build with no bundle id: nothing here sets the official one.
        /// </summary>
        public static string identifier => "";

        public static NetworkReachability internetReachability = System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()
            ? NetworkReachability.ReachableViaLocalAreaNetwork
            : NetworkReachability.NotReachable;

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }
    }
}
