// Stand-in for the DXVision engine: base of a component's per-template settings.
namespace DXVision
{
    public class DXTemplateConfiguration
    {
    }
}
