// Stand-in for the DXVision engine: one property shown in a property grid by a DXDesignerClass or a custom type
// descriptor (its name, description, value, type, and whether it is read-only or visible).
using System;

namespace DXVision
{
    public class CustomProperty
    {
        public CustomProperty(string name, string description, object value, bool readOnly, bool visible)
            : this(name, value != null ? value.GetType() : typeof(object), description, value, readOnly, visible)
        {
        }

        public CustomProperty(string name, Type type, string description, object value, bool readOnly, bool visible)
        {
            Name = name;
            Type = type;
            Description = description;
            Value = value;
            ReadOnly = readOnly;
            Visible = visible;
        }

        public string Name { get; }
        public Type Type { get; }
        public string Description { get; }
        public bool ReadOnly { get; }
        public bool Visible { get; }
        public object Value { get; set; }
    }
}
