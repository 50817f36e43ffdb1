// Stand-in for the DXVision engine: an object for property grids whose properties are a list of CustomProperty
// items added at run time (each shows as one property).
using System;
using System.Collections;
using System.ComponentModel;

namespace DXVision
{
    public class DXDesignerClass : CollectionBase, ICustomTypeDescriptor
    {
        public void Add(CustomProperty property) { List.Add(property); }

        public CustomProperty this[int index]
        {
            get { return (CustomProperty)List[index]; }
            set { List[index] = value; }
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            var descriptors = new PropertyDescriptor[Count];
            for (int i = 0; i < Count; i++)
            {
                var property = this[i];
                descriptors[i] = new CustomPropertyDescriptor(ref property, attributes);
            }
            return new PropertyDescriptorCollection(descriptors);
        }

        public PropertyDescriptorCollection GetProperties() { return GetProperties(new Attribute[0]); }
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
    }
}
