// Stand-in for the DXVision engine: an object that a pool hands out again after it is freed.
namespace DXVision
{
    public interface IDXPoolable
    {
        void OnPoolNew();
        void OnPoolFree();
    }
}
