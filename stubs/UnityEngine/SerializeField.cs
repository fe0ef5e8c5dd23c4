// Stand-in for Unity's UnityEngine.SerializeField (the engine is not rebuilt here).
namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }
}
