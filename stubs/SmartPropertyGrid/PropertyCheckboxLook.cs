// Stand-in for VisualHint.SmartPropertyGrid (PropertyCheckboxLook): a row whose boolean value shows as a checkbox.
namespace VisualHint.SmartPropertyGrid
{
    public class PropertyCheckboxLook : PropertyLook
    {
    }
}
