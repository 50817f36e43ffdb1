// Stand-in for the DXVision engine: base of the messages an entity sends to itself and its components.
namespace DXVision
{
    public abstract class DXMessage
    {
    }
}
