// Stand-in for Unity's UnityEngine.MonoBehaviour (the engine is not rebuilt here).
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(this, routine);
        }
    }
}
