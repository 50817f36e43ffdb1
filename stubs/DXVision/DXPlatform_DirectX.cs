// Stand-in for the DXVision engine: the desktop (DirectX) platform the game and the editor create. It draws through
// the Windows Forms window of DXPlatform; no DirectX is used.
namespace DXPlatform_Desktop
{
    public class DXPlatform_DirectX : DXVision.DXPlatform.Windows
    {
        public DXPlatform_DirectX()
        {
        }

        /// <summary>The stand-in loads no native graphics libraries: drawing goes through Windows Forms.</summary>
        public void PreLoadLibraries()
        {
        }
    }
}
