// Stand-in for Unity's UnityEngine.AudioClip (the engine is not rebuilt here).
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
