// Stand-in for the DXVision engine: the clip made of transitions that DXAnimation.NewClip creates.
namespace DXVision
{
    public class DXTransitionClip : DXClip
    {
        public DXTransitionClip()
        {
        }

        public DXTransitionClip(string id, bool loop = false, bool removeObjectWhenFinished = false) : base(id, loop, removeObjectWhenFinished)
        {
        }
    }
}
