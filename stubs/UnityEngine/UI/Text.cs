// Stand-in for Unity's UnityEngine.UI.Text (the engine is not rebuilt here).
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";

        public Color color = Color.white;
    }
}
