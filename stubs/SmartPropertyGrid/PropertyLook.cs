// Stand-in for VisualHint.SmartPropertyGrid (PropertyLook): how a row shows its value; the base of the looks the editor picks.
namespace VisualHint.SmartPropertyGrid
{
    public abstract class PropertyLook
    {
    }
}
