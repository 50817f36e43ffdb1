/*
 * Declares ZXCinematic, an internal sealed class with no members; none of the imported namespaces
 * is used by it.
 */
using DXVision;
using System.Xml.Serialization;
using DXVision.Vector;
using ZX.Entities;
using DXVision.Serialization;
using DXVision.UI;
using DXVision.Physics;
using DXVision.Networking;
using DXVision.Sound;
using DXVision.ComponentModel;
using DXVision.VoxelModels;
using DXVision.Services;
using DXVision.GameControls;
using DXVision.NewGameControlsTest;
using static DXVision.DXServices_Drawing2;
using System.IO.Compression;
using Forms = System.Windows.Forms;

namespace ZX
{
    internal sealed class ZXCinematic
    {
    }
}
