// Stand-in for Unity's UnityEngine.Transform (the engine is not rebuilt here).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public readonly List<Transform> children = new List<Transform>();

        private Transform _parent;

        public Vector3 position;

        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return _parent; }
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
            }
        }
    }
}
