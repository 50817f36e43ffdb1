// Stand-in for the DXVision engine: an animated GIF of the project; a blank placeholder.
namespace DXVision
{
    public class DXProjectGIF : DXProjectElement
    {
        public DXProjectGIF(ulong id) : base(id)
        {
        }
    }
}
