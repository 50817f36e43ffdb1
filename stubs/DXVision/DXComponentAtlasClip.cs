// Stand-in for the DXVision engine: a component that plays an atlas clip on the entity's scene object.
namespace DXVision
{
    public class DXComponentAtlasClip : DXComponent
    {
        public bool FollowGameSpeed { get; set; } = true;

        /// <summary>Loads the clip's atlas ahead of use (no images are loaded by this stand-in).</summary>
        public void LoadAtlas()
        {
        }
    }
}
