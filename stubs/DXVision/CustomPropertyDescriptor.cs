// Stand-in for the DXVision engine: the property descriptor of a CustomProperty (reads and writes its value).
using System;
using System.ComponentModel;
using System.Linq;

namespace DXVision
{
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        readonly CustomProperty property;

        public CustomPropertyDescriptor(ref CustomProperty property, Attribute[] attributes)
            : base(property.Name, WithVisibility(property, attributes))
        {
            this.property = property;
        }

        static Attribute[] WithVisibility(CustomProperty property, Attribute[] attributes)
        {
            var list = (attributes ?? new Attribute[0]).Where(a => !(a is BrowsableAttribute) && !(a is DescriptionAttribute)).ToList();
            list.Add(new BrowsableAttribute(property.Visible));
            list.Add(new DescriptionAttribute(property.Description ?? string.Empty));
            if (property.Type != null && !property.Type.IsPrimitive && property.Type != typeof(string))
                list.Add(new TypeConverterAttribute(typeof(ExpandableObjectConverter)));
            return list.ToArray();
        }

        public override Type ComponentType { get { return null; } }
        public override bool IsReadOnly { get { return property.ReadOnly; } }
        public override Type PropertyType { get { return property.Type ?? typeof(object); } }
        public override string Description { get { return property.Description; } }
        public override bool CanResetValue(object component) { return false; }
        public override object GetValue(object component) { return property.Value; }
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { property.Value = value; OnValueChanged(component, EventArgs.Empty); }
        public override bool ShouldSerializeValue(object component) { return false; }
    }
}
