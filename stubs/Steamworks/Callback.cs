// Stand-in for Steamworks (Callback<T>): a handler of a service notification; with no service none arrives.
namespace Steamworks
{
    public sealed class Callback<T> where T : struct
    {
    }
}
