namespace ZX.Attributes
{
    using System;

    /// <summary>
    /// Marks a property of a component's public configuration as one the level designer may edit
    /// from the editor's entity "Properties" menu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    internal sealed class TPublicAttribute : Attribute
    {
        public TPublicAttribute()
        {
        }
    }
}
