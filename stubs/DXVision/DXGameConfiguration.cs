// Stand-in for the DXVision engine: the settings of a game (language, shader quality) that the game's own
// configuration extends.
using DXVision.Serialization;

namespace DXVision
{
    public class DXGameConfiguration
    {
        public DXGameConfiguration()
        {
            Language = DXLanguageType.English;
            ShaderQuality = DXQuality4Type.Medium;
        }

        public DXLanguageType Language { get; set; }

        public DXQuality4Type ShaderQuality { get; set; }

        /// <summary>Set when a changed setting only takes effect after the game restarts (not saved).</summary>
        [ExcludeFromSerialization]
        public bool NeedReboot { get; set; }
    }
}
