// Stand-in for Spine's Unity runtime, Spine.Unity.SkeletonGraphic: nothing is drawn.
namespace Spine.Unity
{
    public class SkeletonGraphic : UnityEngine.Component
    {
        public AnimationState AnimationState = new AnimationState();
    }
}
