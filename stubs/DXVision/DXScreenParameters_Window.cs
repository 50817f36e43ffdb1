// Stand-in for the DXVision engine: screen parameters of a game shown in a desktop window.
namespace DXVision
{
    public class DXScreenParameters_Window : DXScreenParameters
    {
        public static new DXScreenParameters_Window Current
        {
            get { return DXScreenParameters.Current as DXScreenParameters_Window; }
        }

        /// <summary>A borderless window covering the screen.</summary>
        public bool FullBorderless { get; set; }
    }
}
