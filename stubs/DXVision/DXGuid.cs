// Stand-in for the DXVision engine: new unique 64-bit identifiers (folded from a new GUID; never 0).
using System;

namespace DXVision
{
    public static class DXGuid
    {
        public static ulong New()
        {
            while (true)
            {
                byte[] bytes = Guid.NewGuid().ToByteArray();
                ulong id = BitConverter.ToUInt64(bytes, 0) ^ BitConverter.ToUInt64(bytes, 8);
                if (id != 0)
                    return id;
            }
        }
    }
}
