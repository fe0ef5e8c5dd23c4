// Stand-in for Unity's UnityEngine.Input (the engine is not rebuilt here).
namespace UnityEngine
{
    /// <summary>
    /// The start sets a tap or the back key for one frame; the frame clears them.
    /// </summary>
    public static class Input
    {
        public static bool mouseButtonDown;

        public static bool escapeDown;

        public static bool GetMouseButtonDown(int button)
        {
            return mouseButtonDown;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == KeyCode.Escape && escapeDown;
        }
    }
}
