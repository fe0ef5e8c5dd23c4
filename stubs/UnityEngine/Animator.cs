// Stand-in for Unity's UnityEngine.Animator (the engine is not rebuilt here): no clips play; a
// trigger bound in events sends its method to the object on a later frame, as a clip's end event.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, string> events = new Dictionary<string, string>();

        public void SetTrigger(string name)
        {
            if (events.TryGetValue(name, out string method))
            {
                Engine.Run(this, Send(method));
            }
        }

        private IEnumerator Send(string method)
        {
            yield return null;
            gameObject.SendMessage(method);
        }
    }
}
