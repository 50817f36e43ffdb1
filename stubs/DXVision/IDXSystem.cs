// Stand-in for the DXVision engine: a system the game loop calls each frame, each AI iteration and when the world changes.
namespace DXVision
{
    public interface IDXSystem
    {
        void System_OnLoad();
        void System_OnDispose();
        void System_OnStartUpdate();
        void System_OnFinishUpdate();
        void System_OnStartFrame();
        void System_OnFinishFrame();
        void System_OnSetCamera();
        void System_OnWorldCreated();
        void System_OnWorldAddedToScene();
        void System_OnWorldRemovedFromScene();
    }
}
