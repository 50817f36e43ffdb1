// Stand-in for the DXVision engine: one sprite of a sprite-sheet description (name, packed area, trim offset and original size).
using System.Xml.Serialization;

namespace DXVision
{
    public class TextureAtlasSprite
    {
        [XmlAttribute] public string n;
        [XmlAttribute] public int x;
        [XmlAttribute] public int y;
        [XmlAttribute] public int w;
        [XmlAttribute] public int h;
        [XmlAttribute] public int oX;
        [XmlAttribute] public int oY;
        [XmlAttribute] public int oW;
        [XmlAttribute] public int oH;
    }
}
