// Stand-in for the DXVision engine: marks a property or field that saves (ZipSerializer) leave out.
using System;

namespace DXVision.Serialization
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class ExcludeFromSerializationAttribute : Attribute
    {
    }
}
