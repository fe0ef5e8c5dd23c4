// Stand-in for the Umeng analytics SDK, Umeng.Analytics: sends nothing over the network and only
// logs that it started.
namespace Umeng
{
    public class Analytics
    {
        public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
        {
            UnityEngine.Debug.Log("Umeng: started, channel " + channelId);
        }

        public static void SetLogEnabled(bool value)
        {
        }
    }
}
