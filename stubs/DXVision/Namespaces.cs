// Stand-in for the DXVision engine: namespaces of the engine that the game imports with `using` lines
// but takes nothing from. A namespace reaches another assembly only through a type, so each holds one.
namespace DXOpenGL { internal static class NamespaceMarker { } }
namespace DXPlatform { internal static class NamespaceMarker { } }
namespace DXPlatform.Desktop { internal static class NamespaceMarker { } }
namespace DXVision.Extensions { internal static class NamespaceMarker { } }
namespace DXVision.GUI { internal static class NamespaceMarker { } }
