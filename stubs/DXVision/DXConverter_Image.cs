// Stand-in for the DXVision engine: property-grid converter for an image id (ulong?) of the project gallery:
// shown as the id, read back from the id text (empty for none).
using System;
using System.ComponentModel;
using System.Globalization;

namespace DXVision
{
    public class DXConverter_Image : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);
            text = text.Trim();
            if (text.Length == 0)
                return null;
            return ulong.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
                return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
