// Stand-in for VisualHint.SmartPropertyGrid (PropertyMultilineEditLook): a row whose text value shows on several lines.
namespace VisualHint.SmartPropertyGrid
{
    public class PropertyMultilineEditLook : PropertyLook
    {
    }
}
