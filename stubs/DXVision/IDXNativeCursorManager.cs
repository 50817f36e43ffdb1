// Stand-in for the DXVision engine: creates native mouse cursors (the stand-in returns plain cursor descriptions).
using System.Drawing;

namespace DXVision
{
    public interface IDXNativeCursorManager
    {
        /// <summary>Loads a cursor file; hotSpot is given as a fraction of the cursor size.</summary>
        object LoadNativeCursorFromFile(string path, SizeF hotSpot);

        /// <summary>Builds a cursor from a bitmap at the given size, hot spot in pixels.</summary>
        object CreateNativeCursorFromBitmap(Bitmap bitmap, Size size, Point hotSpot);
    }
}
