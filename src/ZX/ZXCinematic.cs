using DXVision;
using System.Xml.Serialization;
using DXVision.Vector;
using ZX.Entities;
using DXVision.Serialization;
using ZX.CampaignPersistance;
using ZX.Rendering;
using ZX.Rendering.Particles;
using ZX.Rendering.VoxelTools;
using DXVision.UI;
using DXVision.Physics;
using DXVision.Networking;
using ZX.Rendering.Trail;
using DXVision.Sound;
using DXVision.ComponentModel;
using DXVision.VoxelModels;
using DXVision.Services;
using DXVision.GameControls;
using DXVision.NewGameControlsTest;
using ZX.Settings;
using static ZX.Rendering.ZXPlacementHelper;
using static DXVision.DXServices_Drawing2;
using static ZX.Rendering.PostProcessing.ZXPostProcessingPipeline;
using System.IO.Compression;
using Forms = System.Windows.Forms;
using ZX.Rendering.PostProcessing;

namespace ZX
{
    /// <summary>
    /// Has no members.
    /// </summary>
    internal sealed class ZXCinematic
    {
    }
}
