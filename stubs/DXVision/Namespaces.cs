// Stand-in for the DXVision engine: namespaces of the engine that the game imports with `using` lines
// but takes nothing from. A namespace reaches another assembly only through a type, so each holds one.
namespace DXOpenGL { internal static class NamespaceMarker { } }
namespace DXPlatform { internal static class NamespaceMarker { } }
namespace DXPlatform.Desktop { internal static class NamespaceMarker { } }
namespace DXVision.Extensions { internal static class NamespaceMarker { } }
namespace DXVision.GUI { internal static class NamespaceMarker { } }
namespace DXVision.Collections.Grid { internal static class NamespaceMarker { } }
namespace DXVision.ComponentModel { internal static class NamespaceMarker { } }
namespace DXVision.Effects { internal static class NamespaceMarker { } }
namespace DXVision.GameControls { internal static class NamespaceMarker { } }
namespace DXVision.Geometry { internal static class NamespaceMarker { } }
namespace DXVision.Maps { internal static class NamespaceMarker { } }
namespace DXVision.MicroThreading { internal static class NamespaceMarker { } }
namespace DXVision.Networking { internal static class NamespaceMarker { } }
namespace DXVision.NewGameControlsTest { internal static class NamespaceMarker { } }
namespace DXVision.Physics { internal static class NamespaceMarker { } }
namespace DXVision.Services { internal static class NamespaceMarker { } }
namespace DXVision.Sound { internal static class NamespaceMarker { } }
namespace DXVision.UI { internal static class NamespaceMarker { } }
namespace DXVision.Vector { internal static class NamespaceMarker { } }
namespace DXVision.VoxelModels { internal static class NamespaceMarker { } }
