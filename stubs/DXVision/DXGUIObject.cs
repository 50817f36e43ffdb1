// Stand-in for the DXVision engine: base of the GUI objects.
namespace DXVision
{
    public class DXGUIObject : DXObject
    {
        /// <summary>The text renderer GUI objects use when none is given.</summary>
        public static DXTextRenderer DefaultTextRenderer_Plain { get; set; }

        public DXGUIObject()
        {
        }
    }
}
