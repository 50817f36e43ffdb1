// Stand-in for the DXVision engine: a sprite-sheet description (the XML layout <TextureAtlas><sprite n= x= .../></TextureAtlas>).
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DXVision
{
    [XmlRoot("TextureAtlas")]
    public class TextureAtlas
    {
        [XmlAttribute] public string imagePath;

        [XmlElement("sprite")] public List<TextureAtlasSprite> sprite = new List<TextureAtlasSprite>();
    }
}
