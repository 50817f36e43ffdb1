// Stand-in for the DXVision engine: where and how one frame of a project clip shows one of its objects.
namespace DXVision
{
    public class DXProjectObjectInstance
    {
        public DXProjectObjectInstance(DXObjectState state)
        {
            State = state ?? new DXObjectState();
        }

        public DXObjectState State { get; set; }
    }
}
