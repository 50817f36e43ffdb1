// Stand-in for the DXVision engine: hash codes that stay the same from one run to the next (FNV-1a of the text).
namespace DXVision
{
    public static class DXHelper_HashCode
    {
        public static int From(string text)
        {
            unchecked
            {
                uint hash = 2166136261;
                foreach (char c in text ?? string.Empty)
                {
                    hash = (hash ^ (byte)c) * 16777619;
                    hash = (hash ^ (byte)(c >> 8)) * 16777619;
                }
                return (int)hash;
            }
        }
    }
}
