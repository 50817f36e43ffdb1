// Stand-in for the DXVision engine: extension methods on types.
using System;

namespace DXVision
{
    public static class DXExtensions_Type
    {
        /// <summary>True when the type is the other type or derives from it (or implements it).</summary>
        public static bool Is(this Type type, Type other) { return other != null && other.IsAssignableFrom(type); }

        public static bool Is<T>(this Type type) { return typeof(T).IsAssignableFrom(type); }
    }
}
