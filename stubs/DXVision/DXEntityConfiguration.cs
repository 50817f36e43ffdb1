// Stand-in for the DXVision engine: base of an entity class's own settings.
namespace DXVision
{
    public class DXEntityConfiguration
    {
    }
}
