// Stand-in for the DXVision engine: an object of a project clip that shows a project sprite.
namespace DXVision
{
    public class DXProjectObject_Sprite : DXProjectObject
    {
        public DXProjectObject_Sprite(ulong id, string name, DXProjectSprite sprite) : base(id, name)
        {
            Sprite = sprite;
        }

        public DXProjectSprite Sprite { get; set; }
    }
}
