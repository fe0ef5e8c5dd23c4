// Stand-in for Unity's UnityEngine.WaitForSeconds (the engine is not rebuilt here).
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
