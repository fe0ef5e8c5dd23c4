// Stand-in for Unity's UnityEngine.Material (the engine is not rebuilt here).
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color;
    }
}
