// Stand-in for Unity's UnityEngine.Sprite (the engine is not rebuilt here).
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
