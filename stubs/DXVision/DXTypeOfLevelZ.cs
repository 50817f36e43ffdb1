// Stand-in for the DXVision engine: the depth bands of the isometric view, as offsets added to an object's Z.
namespace DXVision
{
    public enum DXTypeOfLevelZ
    {
        Foundation = 0,
        GroundSecondLayer = 1000000,
        Z_Dust = 2000000,
        Collision = 3000000,
        AboveLandscape = 4000000,
        AnyoneInTheTop_TASK_10 = 300000000,
    }
}
