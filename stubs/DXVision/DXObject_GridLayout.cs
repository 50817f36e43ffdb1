// Stand-in for the DXVision engine: a grid layout placeholder object of a project clip (it marks the area a layout
// built by the code takes).
namespace DXVision
{
    public class DXObject_GridLayout : DXObject
    {
        public DXObject_GridLayout()
        {
        }

        public DXObject_GridLayout(string id) : base(id)
        {
        }
    }
}
